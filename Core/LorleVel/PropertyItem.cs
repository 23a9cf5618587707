/*
 * A key/value string pair whose ToString prints "key=value", or just the non-empty part when the
 * other is null or empty.
 */
namespace LorleVel
{
    [System.Serializable]
    public class PropertyItem
    {
        public PropertyItem()
        {
        }

        /// <summary>
        /// Copies both strings from another item.
        /// </summary>
        public PropertyItem(PropertyItem tocopy)
        {
            Key = tocopy.Key;
            Value = tocopy.Value;
        }

        public string Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(Key))
                return Value;
            if (string.IsNullOrEmpty(Value))
                return Key;
            return Key + "=" + Value;
        }
    }
}
