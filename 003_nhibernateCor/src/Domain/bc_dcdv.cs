/*
 * Holds one record's values for an ORM-style domain object: two integer keys and a long run of
 * string fields, each exposed as a virtual property over a private backing field. No member
 * computes, checks or converts anything. The setters store what they receive, null included, and
 * the getters return it unchanged. Values that read like dates, counts or flags are kept as raw
 * text, so any parsing or comparison happens in the calling code.
 */
using System;
namespace nhibernateCor.Domain
{
	/// <summary>
	/// The runtime serializer works on the private backing fields, not the properties, so renaming
	/// or retyping a field changes the serialized form even when the property name stays the same.
	/// </summary>
	[Serializable]
	public class bc_dcdv
	{

		#region Properties
		
		
        /// <summary>
        /// The int starts at 0 until a caller or loader sets it, so 0 here cannot tell an unsaved
        /// record from one whose key is really 0.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Every property is virtual, so a runtime-built subclass can override the accessors;
        /// changing one to non-virtual would block that subclassing.
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
      
        /// <summary>
        /// Another plain int that also defaults to 0; nothing here links it to any other object.
        /// </summary>
        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }
      
        /// <summary>
        /// Like every string property below, this starts as null, not an empty string, so callers
        /// must handle null as well as "".
        /// </summary>
        private string _LoaiTK;
        public virtual string LoaiTK
        {
            get { return _LoaiTK; }
            set { _LoaiTK = value; }
        }
      
        private string _MaCongTy;
        public virtual string MaCongTy
        {
            get { return _MaCongTy; }
            set { _MaCongTy = value; }
        }
      
        private string _ThangTinhThue;
        public virtual string ThangTinhThue
        {
            get { return _ThangTinhThue; }
            set { _ThangTinhThue = value; }
        }
      
        private string _NamTinhThue;
        public virtual string NamTinhThue
        {
            get { return _NamTinhThue; }
            set { _NamTinhThue = value; }
        }
      
        private string _LanPhatSinh;
        public virtual string LanPhatSinh
        {
            get { return _LanPhatSinh; }
            set { _LanPhatSinh = value; }
        }
      
        /// <summary>
        /// Stored as free text, so two values that name the same day in different formats compare
        /// as unequal.
        /// </summary>
        private string _NgayPhatSinh;
        public virtual string NgayPhatSinh
        {
            get { return _NgayPhatSinh; }
            set { _NgayPhatSinh = value; }
        }
      
        private string _NguoiKy;
        public virtual string NguoiKy
        {
            get { return _NguoiKy; }
            set { _NguoiKy = value; }
        }
      
        private string _NgayKy;
        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }
      
        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }
      
        private string _SOHS;
        public virtual string SOHS
        {
            get { return _SOHS; }
            set { _SOHS = value; }
        }
      
        private string _MaDonVi;
        public virtual string MaDonVi
        {
            get { return _MaDonVi; }
            set { _MaDonVi = value; }
        }
      
        private string _TenDonVi;
        public virtual string TenDonVi
        {
            get { return _TenDonVi; }
            set { _TenDonVi = value; }
        }
      
        private string _DienThoai;
        public virtual string DienThoai
        {
            get { return _DienThoai; }
            set { _DienThoai = value; }
        }
      
        private string _Email;
        public virtual string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
      
        private string _DonViBaoCao;
        public virtual string DonViBaoCao
        {
            get { return _DonViBaoCao; }
            set { _DonViBaoCao = value; }
        }
      
        private string _DiaChiDonVi;
        public virtual string DiaChiDonVi
        {
            get { return _DiaChiDonVi; }
            set { _DiaChiDonVi = value; }
        }
      
        private string _DienThoaiDonVi;
        public virtual string DienThoaiDonVi
        {
            get { return _DienThoaiDonVi; }
            set { _DienThoaiDonVi = value; }
        }
      
        private string _PhaSanGiaiThe;
        public virtual string PhaSanGiaiThe
        {
            get { return _PhaSanGiaiThe; }
            set { _PhaSanGiaiThe = value; }
        }
      
        private string _DiChuyenTruSo;
        public virtual string DiChuyenTruSo
        {
            get { return _DiChuyenTruSo; }
            set { _DiChuyenTruSo = value; }
        }
      
        private string _TinhTPMoi;
        public virtual string TinhTPMoi
        {
            get { return _TinhTPMoi; }
            set { _TinhTPMoi = value; }
        }
      
        private string _QuanHuyenMoi;
        public virtual string QuanHuyenMoi
        {
            get { return _QuanHuyenMoi; }
            set { _QuanHuyenMoi = value; }
        }
      
        private string _DiaChiMoi;
        public virtual string DiaChiMoi
        {
            get { return _DiaChiMoi; }
            set { _DiaChiMoi = value; }
        }
      
        private string _DienThoaiMoi;
        public virtual string DienThoaiMoi
        {
            get { return _DienThoaiMoi; }
            set { _DienThoaiMoi = value; }
        }
      
        /// <summary>
        /// Any flag meaning this has is up to its readers; the class accepts any string, including
        /// null.
        /// </summary>
        private string _KhongXuatBC;
        public virtual string KhongXuatBC
        {
            get { return _KhongXuatBC; }
            set { _KhongXuatBC = value; }
        }
      
        private string _tHanGQHS;
        public virtual string tHanGQHS
        {
            get { return _tHanGQHS; }
            set { _tHanGQHS = value; }
        }
      
        /// <summary>
        /// The last field follows the same pattern: no default, no trimming and no length check.
        /// </summary>
        private string _SOHSBS;
        public virtual string SOHSBS
        {
            get { return _SOHSBS; }
            set { _SOHSBS = value; }
        }        
		#endregion
	}
}
