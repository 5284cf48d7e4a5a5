/*
 * Holds one list row made of an order number and a description, both plain strings behind get/set
 * properties over debugger-hidden fields, with no parsing or validation.
 */
#region

using System.Diagnostics;

#endregion

namespace vBHXH.Models
{
    public class DSBenhNN
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sttBenhNN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string noiDungBenhNN;

        #endregion

        #region **Public Properties**

        /// <summary>
        /// STTBenhNN is stored as text, so compared as strings "10" sorts before "2".
        /// </summary>
        public string STTBenhNN
        {
            get
            {
                return this.sttBenhNN;
            }

            set
            {
                this.sttBenhNN = value;
            }
        }

        public string NoiDungBenhNN
        {
            get
            {
                return this.noiDungBenhNN;
            }

            set
            {
                this.noiDungBenhNN = value;
            }
        }

        #endregion
    }
}
