namespace vBHXH.Utils
{
    /// <summary>A plain ComboBox item (frmLichsugiaodichNEW's page list): a value and the text shown for it.</summary>
    public class cbItem<TValue, TText>
    {
        public cbItem(TValue value, TText text)
        {
            Value = value;
            Text = text;
        }

        public TValue Value { get; set; }
        public TText Text { get; set; }

        public override string ToString()
        {
            return Text == null ? "" : Text.ToString();
        }
    }
}
