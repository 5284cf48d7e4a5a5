/*
 * Holds one cell position as a row number, a column number and a sheet name. Each is a plain
 * get/set property with no checks, so any int and a null sheet are stored as given.
 */
using System.Diagnostics;
namespace vBHXH.Frm
{
    public class CellError
    {
        public CellError()
        {
        }
        /// <summary>
        /// The backing fields are hidden from the debugger view, so inspecting an instance shows
        /// only the row, coll and sheet properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _row;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _coll;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sheet;
        public int row
        {
            get { return this._row; }
            set { this._row = value; }
        }
        public int coll
        {
            get { return this._coll; }
            set { this._coll = value; }
        }
        public string sheet
        {
            get { return this._sheet; }
            set { this._sheet = value; }
        }
    }
}
