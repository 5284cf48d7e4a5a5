/*
 * Holds eleven values as a data-contract object for DataContractSerializer, built the same way as
 * the other class shown. Its private fields are hidden from the debugger, and each is exposed
 * through a virtual pass-through property with a fixed DataMember Order from 1 to 11. The three
 * numeric members are nullable ints, so an absent or unset number stays null rather than becoming
 * zero. No value is checked and none depends on another, so any combination, including
 * out-of-range numbers, is stored as given.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Domain object for MsData
    /// </summary>
    [DataContract(Name = "HsgHsb12MsData", Namespace = "")]
    public class HsgHsb12MsData
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _kyKeKhaiId;

        /// <summary>
        /// This is int? rather than int so that a value missing from the serialized input reads
        /// null, not 0; the two fields after it follow the same rule.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _thang;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _nam;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _dot;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _quyetDinh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _chucDanh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _xetDeNghi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tenDonVi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _congTyId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isApp;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// All fields start null except the bool, which starts false. Deserialization skips this
        /// constructor, so defaults placed here would not apply to objects read from data.
        /// </summary>
        public HsgHsb12MsData()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets/Sets Id
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets/Sets KyKeKhaiId
        /// </summary>
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId
        {
            get { return _kyKeKhaiId; }
            set { _kyKeKhaiId = value; }
        }

        /// <summary>
        /// Gets/Sets Thang
        /// </summary>
        [DataMember(Order = 3)]
        public virtual int? Thang
        {
            // There is no range check, so 0, negatives or values above twelve are kept exactly as
            // set, and the same holds for Nam and Dot.
            get { return _thang; }
            set { _thang = value; }
        }

        /// <summary>
        /// Gets/Sets Nam
        /// </summary>
        [DataMember(Order = 4)]
        public virtual int? Nam
        {
            get { return _nam; }
            set { _nam = value; }
        }

        /// <summary>
        /// Gets/Sets Dot
        /// </summary>
        [DataMember(Order = 5)]
        public virtual int? Dot
        {
            get { return _dot; }
            set { _dot = value; }
        }

        /// <summary>
        /// Gets/Sets QuyetDinh
        /// </summary>
        [DataMember(Order = 6)]
        public virtual string QuyetDinh
        {
            // Strings are stored by reference exactly as given; null, empty and whitespace-only
            // values are all accepted and written out unchanged.
            get { return _quyetDinh; }
            set { _quyetDinh = value; }
        }

        /// <summary>
        /// Gets/Sets ChucDanh
        /// </summary>
        [DataMember(Order = 7)]
        public virtual string ChucDanh
        {
            get { return _chucDanh; }
            set { _chucDanh = value; }
        }

        /// <summary>
        /// Gets/Sets XetDeNghi
        /// </summary>
        [DataMember(Order = 8)]
        public virtual string XetDeNghi
        {
            get { return _xetDeNghi; }
            set { _xetDeNghi = value; }
        }

        /// <summary>
        /// Gets/Sets TenDonVi
        /// </summary>
        [DataMember(Order = 9)]
        public virtual string TenDonVi
        {
            get { return _tenDonVi; }
            set { _tenDonVi = value; }
        }

        /// <summary>
        /// Gets/Sets CongTyId
        /// </summary>
        [DataMember(Order = 10)]
        public virtual string CongTyId
        {
            get { return _congTyId; }
            set { _congTyId = value; }
        }

        /// <summary>
        /// Gets/Sets IsApp
        /// </summary>
        [DataMember(Order = 11)]
        public virtual bool IsApp
        {
            // IsApp has the highest Order, 11. Reordering any member changes the element sequence
            // that DataContractSerializer expects when reading, which would break data written
            // under the old order.
            get { return _isApp; }
            set { _isApp = value; }
        }

        #endregion Properties
    }
}
