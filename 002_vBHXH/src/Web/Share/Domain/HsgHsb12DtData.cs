/*
 * Holds one record of sixteen values as a plain data-contract object that DataContractSerializer
 * can write and read. Each private field backs one public virtual property whose getter and setter
 * pass the value through unchanged, with no validation, trimming or change notification. The Order
 * values on the DataMember attributes fix the sequence of members on the wire, and the empty
 * contract namespace means the elements carry no XML namespace. No member is computed from another
 * and no state is shared, so properties can be set in any order.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Domain object for DtData
    /// </summary>
    [DataContract(Name = "HsgHsb12DtData", Namespace = "")]
    public class HsgHsb12DtData
    {
        #region Fields

        /// <summary>
        /// Every backing field is hidden from the debugger's variable windows, so only the matching
        /// property shows up when the object is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _kyKeKhaiId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _hoTen;

        /// <summary>
        /// Nullable so an unset or absent date stays null instead of becoming DateTime.MinValue;
        /// the same holds for the other DateTime? field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ngaySinh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _soDinhDanh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _chucVu;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _tuNgay;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _diaChi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _maBV;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phuongThuc;

        /// <summary>
        /// A nullable bool has three states: null when never set or missing from the input,
        /// otherwise true or false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _troCap1Lan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _chucDanhLienQuan;

        /// <summary>
        /// Unlike the nullable bool above, these plain bools cannot tell unset from false; a new
        /// object, or a deserialized one lacking these members, reads false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _selected;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hasError;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _congTyId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isApp;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: strings and nullables null, plain bools false.
        /// DataContractSerializer does not run this constructor when reading, so defaults placed
        /// here would not reach deserialized objects.
        /// </summary>
        public HsgHsb12DtData()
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
            // The serializer reads and writes through these virtual properties rather than the
            // fields. Members are sorted by their Order, which runs 1 to 16 without gaps, so
            // renumbering or inserting a member changes the element sequence that other readers of
            // the data see.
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
        /// Gets/Sets HoTen
        /// </summary>
        [DataMember(Order = 3)]
        public virtual string HoTen
        {
            get { return _hoTen; }
            set { _hoTen = value; }
        }

        /// <summary>
        /// Gets/Sets NgaySinh
        /// </summary>
        [DataMember(Order = 4)]
        public virtual DateTime? NgaySinh
        {
            get { return _ngaySinh; }
            set { _ngaySinh = value; }
        }

        /// <summary>
        /// Gets/Sets SoDinhDanh
        /// </summary>
        [DataMember(Order = 5)]
        public virtual string SoDinhDanh
        {
            get { return _soDinhDanh; }
            set { _soDinhDanh = value; }
        }

        /// <summary>
        /// Gets/Sets ChucVu
        /// </summary>
        [DataMember(Order = 6)]
        public virtual string ChucVu
        {
            get { return _chucVu; }
            set { _chucVu = value; }
        }

        /// <summary>
        /// Gets/Sets TuNgay
        /// </summary>
        [DataMember(Order = 7)]
        public virtual DateTime? TuNgay
        {
            // The date is kept with whatever Kind and time-of-day the caller supplies; nothing
            // here strips the time or converts between local and UTC.
            get { return _tuNgay; }
            set { _tuNgay = value; }
        }

        /// <summary>
        /// Gets/Sets DiaChi
        /// </summary>
        [DataMember(Order = 8)]
        public virtual string DiaChi
        {
            get { return _diaChi; }
            set { _diaChi = value; }
        }

        /// <summary>
        /// Gets/Sets MaBV
        /// </summary>
        [DataMember(Order = 9)]
        public virtual string MaBV
        {
            get { return _maBV; }
            set { _maBV = value; }
        }

        /// <summary>
        /// Gets/Sets PhuongThuc
        /// </summary>
        [DataMember(Order = 10)]
        public virtual string PhuongThuc
        {
            get { return _phuongThuc; }
            set { _phuongThuc = value; }
        }

        /// <summary>
        /// Gets/Sets TroCap1Lan
        /// </summary>
        [DataMember(Order = 11)]
        public virtual bool? TroCap1Lan
        {
            // EmitDefaultValue is left at true, so when this is null the serializer still writes
            // the element, marked as nil, rather than omitting it.
            get { return _troCap1Lan; }
            set { _troCap1Lan = value; }
        }

        /// <summary>
        /// Gets/Sets ChucDanhLienQuan
        /// </summary>
        [DataMember(Order = 12)]
        public virtual string ChucDanhLienQuan
        {
            get { return _chucDanhLienQuan; }
            set { _chucDanhLienQuan = value; }
        }

        /// <summary>
        /// Gets/Sets Selected
        /// </summary>
        [DataMember(Order = 13)]
        public virtual bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Gets/Sets HasError
        /// </summary>
        [DataMember(Order = 14)]
        public virtual bool HasError
        {
            get { return _hasError; }
            set { _hasError = value; }
        }

        /// <summary>
        /// Gets/Sets CongTyId
        /// </summary>
        [DataMember(Order = 15)]
        public virtual string CongTyId
        {
            get { return _congTyId; }
            set { _congTyId = value; }
        }

        /// <summary>
        /// Gets/Sets IsApp
        /// </summary>
        [DataMember(Order = 16)]
        public virtual bool IsApp
        {
            // IsApp has the highest Order, 16; a member added with a higher number appends after
            // it without shifting the existing sequence.
            get { return _isApp; }
            set { _isApp = value; }
        }

        #endregion Properties
    }
}
