/*
 * Keeps key/value pairs in a list searched linearly by exact, case-sensitive key; the first match
 * wins.
 */
using System.Collections.Generic;
using System.Linq;

namespace LorleVel
{
    [System.Serializable]
    public class PropertyList
    {
        private List<PropertyItem> items = new List<PropertyItem>();

        public List<PropertyItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// A null or empty key, a missing key and a stored null value all return null; TryGetValue
        /// tells a missing key apart from a null value.
        /// </summary>
        public string GetValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            var prop = items.FirstOrDefault(p => p.Key == key);
            if (prop != null)
                return prop.Value;
            return null;
        }

        /// <summary>
        /// Updates the value in place when the key exists, so Add alone never creates a second
        /// entry for a key.
        /// </summary>
        public void Add(string key, string value)
        {
            var prop = items.FirstOrDefault(p => p.Key == key);
            if (prop != null)
                prop.Value = value;
            else
                items.Add(new PropertyItem {Key = key, Value = value});
        }

        /// <summary>
        /// Stores a new PropertyItem with the copied key and value, not the passed instance, so
        /// later edits to prop do not reach the list.
        /// </summary>
        public void UpdateOrInsert(PropertyItem prop)
        {
            var item = items.FirstOrDefault(p => p.Key == prop.Key);
            if (item != null)
                item.Value = prop.Value;
            else
                items.Add(new PropertyItem { Key = prop.Key, Value = prop.Value });
        }

        public bool TryGetValue(string key, out string value)
        {
            var item = items.FirstOrDefault(p => p.Key == key);
            value = null;
            if (item == null)
                return false;

            value = item.Value;
            return true;
        }
    }
}
