/*
 * Holds one list row: an order number, a date, TTBB, six values TH0 to TH5 and a description, all
 * plain strings behind get/set properties. No property converts, trims or validates, so whatever
 * the caller assigns, including null, comes back unchanged.
 */
#region

using System.Diagnostics;

#endregion

namespace vBHXH.Models
{
    public class DSTaiNanLD
    {
        #region Fields

        /// <summary>
        /// Every backing field is hidden from debugger views with DebuggerBrowsable Never; read the
        /// properties to see values while debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sttTaiNanLD;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ngayTaiNan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ttbb;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string th0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string th1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string th2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string th3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string th4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string th5;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string moTa;

        #endregion

        #region **Public Properties**

        public string STTTaiNanLD
        {
            get
            {
                return this.sttTaiNanLD;
            }

            set
            {
                this.sttTaiNanLD = value;
            }
        }

        /// <summary>
        /// NgayTaiNan is text, not a DateTime: its format is whatever the caller stored, and any
        /// date comparison needs parsing first.
        /// </summary>
        public string NgayTaiNan
        {
            get
            {
                return this.ngayTaiNan;
            }

            set
            {
                this.ngayTaiNan = value;
            }
        }

        public string TTBB
        {
            get
            {
                return this.ttbb;
            }

            set
            {
                this.ttbb = value;
            }
        }

        /// <summary>
        /// TH0 to TH5 are six separate string slots rather than a collection, so code reading them
        /// names each property, and a seventh would need its own field and property.
        /// </summary>
        public string TH0
        {
            get
            {
                return this.th0;
            }

            set
            {
                this.th0 = value;
            }
        }

        public string TH1
        {
            get
            {
                return this.th1;
            }

            set
            {
                this.th1 = value;
            }
        }

        public string TH2
        {
            get
            {
                return this.th2;
            }

            set
            {
                this.th2 = value;
            }
        }

        public string TH3
        {
            get
            {
                return this.th3;
            }

            set
            {
                this.th3 = value;
            }
        }

        public string TH4
        {
            get
            {
                return this.th4;
            }

            set
            {
                this.th4 = value;
            }
        }

        public string TH5
        {
            get
            {
                return this.th5;
            }

            set
            {
                this.th5 = value;
            }
        }

        public string MoTa
        {
            get
            {
                return this.moTa;
            }

            set
            {
                this.moTa = value;
            }
        }

        #endregion
    }
}
