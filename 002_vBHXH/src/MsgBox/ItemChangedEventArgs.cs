using System;

namespace vBHXH.MsgBox.Common
{
    /// <summary>
    /// A value changed on a form item (Value) and, once handled, whether the change was applied
    /// (ReturnData); CaseClass.HienThiBieuMau shows or hides a template from it.
    /// </summary>
    public class ItemChangedEventArgs : EventArgs
    {
        public object Value { get; set; }
        public object ReturnData { get; set; }
    }
}
