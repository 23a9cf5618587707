/*
 * Keeps items both in a dictionary keyed by name and in a list that preserves insertion order;
 * add, remove and clear update both, so lookups go by key and enumeration by order. With upperCase
 * set, names are folded with ToUpperInvariant so lookups ignore case. GetItemByName remembers its
 * last hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LorleVel
{
    public class NamedItemCollection<T> : IEnumerable<T> where T : INamedItem
    {
        private T lastItem;
        private bool upperCase;

        private Dictionary<string, T> itemsDict = new Dictionary<string, T>();
        private List<T> itemsList = new List<T>();

        private string lastName = string.Empty;

        public NamedItemCollection()
        {
        }

        public NamedItemCollection(bool upperCase)
        {
            this.upperCase = upperCase;
        }

        #region Properties

        /// <summary>
        /// Exposes the live list; changes made through it bypass the dictionary, so items added
        /// there are not found by name.
        /// </summary>
        public List<T> Items => itemsList;

        #endregion

        /// <summary>
        /// An existing name is replaced in place, keeping its list position, and false is returned;
        /// a new name is appended and true returned.
        /// </summary>
        public bool Add(T item)
        {
            string key = GetItemName(item.Name);

            if (itemsDict.ContainsKey(key))
            {
                T oldItem = itemsDict[key];
                this.itemsList[itemsList.IndexOf(oldItem)] = item;
                itemsDict[key] = item;
                return false;
            }
            else
            {
                itemsDict[key] = item;
                itemsList.Add(item);
                return true;
            }
        }

        /// <summary>
        /// Leaves an existing entry untouched instead of replacing it.
        /// </summary>
        public void AddIfNew(T item)
        {
            string key = GetItemName(item.Name);
            if (itemsDict.ContainsKey(key)) return;

            itemsDict[key] = item;
            itemsList.Add(item);
        }

        public bool Contains(string name)
        {
            return itemsDict.ContainsKey(GetItemName(name));
        }

        public bool IsEmpty()
        {
            return !itemsDict.Any();
        }

        /// <summary>
        /// Caches the last hit. The cached item is returned only while it is still the current
        /// item stored for the last name.
        /// </summary>
        public T GetItemByName(string name)
        {
            // The key is normalized first, so with upperCase "abc" and "ABC" share one cache
            // entry.
            var sName = GetItemName(name);

            if (sName == lastName && lastItem != null
                && itemsDict.TryGetValue(sName, out T cached) && EqualityComparer<T>.Default.Equals(cached, lastItem))
                return lastItem;

            T item;

            if (itemsDict.TryGetValue(sName, out item))
            {
                lastName = sName;
                lastItem = item;
                return item;
            }

            return default(T);
        }

        public void Clear()
        {
            itemsDict.Clear();
            itemsList.Clear();
        }

        #region ICollection<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return itemsList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Goes through Add, so a later item with an already used name replaces the earlier one.
        /// </summary>
        public void AddRange(IList<T> srCollection)
        {
            foreach (T item in srCollection)
            {
                Add(item);
            }
        }

        public void AddRange(NamedItemCollection<T> srCollection)
        {
            foreach (T item in srCollection)
            {
                Add(item);
            }
        }

        public void Remove(T item)
        {
            string name = GetItemName(item.Name);
            // The dictionary entry is found by name, while the list entry is removed by equality
            // with the passed item.
            if (itemsDict.ContainsKey(name))
            {
                itemsDict.Remove(name);
                itemsList.Remove(item);
            }
        }

        private string GetItemName(string name)
        {
            return upperCase ? name.ToUpperInvariant() : name;
        }

        /// <summary>
        /// Returns names as stored on the items, not the upper-cased keys, in insertion order,
        /// evaluated lazily over the live list.
        /// </summary>
        public IEnumerable<string> ToNameList()
        {
            return itemsList.Select(p => p.Name);
        }
    }
}
