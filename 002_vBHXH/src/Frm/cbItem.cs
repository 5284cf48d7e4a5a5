namespace vBHXH.Frm
{
    /// <summary>An item of the page-number combo boxes: shows Value, keeps Key (DisplayMember "Value", ValueMember "Key").</summary>
    public class cbItem<K, V>
    {
        public K Key { get; set; }

        public V Value { get; set; }

        public cbItem(K key, V value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }
}
