/*
 * Holds one merge field name, its value and an Index, and sorts such entries by Index through
 * IComparable; both constructors first call UnPackDictonary.ExtractRelationDictonary.
 */
using System;
using System.Linq;
using vBHXH.Properties;
namespace vBHXH.Utils
{
    public class DictonaryWriteWord : IComparable
    {
        public string MergeField { get; set; }
        public string Value { get; set; }
        public int Index { get; set; }

        public DictonaryWriteWord()
        {
            UnPackDictonary.ExtractRelationDictonary();
        }
        public DictonaryWriteWord(string mergeField, string value, int index)
        {
            UnPackDictonary.ExtractRelationDictonary();
            MergeField = mergeField;
            Value = value;
            Index = index;
        }


        public int CompareTo(object obj)
        {
            var that = obj as DictonaryWriteWord;
            // Ordering uses Index alone, ascending, so two entries with equal Index compare as 0
            // whatever their MergeField or Value.
            return this.Index.CompareTo(that.Index);
        }
    }
}
