/*
 * Holds one record of mostly string values plus a few int and bool fields. They are exposed as
 * virtual get/set properties so a runtime subclass can override them, and the class is marked for
 * both [Serializable] and XmlSerializer use. No setter validates or converts anything, so every
 * numeric-looking value is kept as the raw string it was given. Equals and GetHashCode look only
 * at seven properties: MucLuong, HSL_CB, PC_CV, PC_TNVK, PC_TNN, PC_Luong and CacKhoanBoSung.
 * Records with different ID or MaNhanVien can therefore compare equal. Ngay is a second name for
 * TuNgay and is kept out of XML output.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// Class POCO của ns_hosonhansu_Luong
	/// </summary>
	[Serializable]
	[XmlType("ns_hosonhansu_Luong")]  
	[XmlRoot("ns_hosonhansu_Luong")]
	public class ns_hosonhansu_Luong 
	{
		/// <summary>
		/// CacKhoanBoSung and PC_Luong are auto-properties, yet they count toward Equals and
		/// GetHashCode exactly like the field-backed properties below.
		/// </summary>
		public virtual string CacKhoanBoSung
		{
			get;set;
		}
		public virtual string Ma_Luong
		{
			get;set;
		}
		public virtual string PC_Luong
		{
			get;set;
		}
		public virtual string PC_Luong_Cu
		{
			get;set;
		}
		/// <summary>
		/// XmlSerializer skips these private fields and goes through the public properties. Binary
		/// serialization under [Serializable] stores these fields directly, together with the
		/// hidden fields behind the auto-properties.
		/// </summary>
		private int _ID;
		private string _Ma;
		private string _PhongBan;
		private string _ChucVu;
		private string _TuNgay;
		private string _DenNgay;
		private string _ChucNang;
		private string _Bac;
		private string _NgheNghiep;
		private string _TuThang;
		private string _DenThang;
		private string _HienHanh;
		private string _ThangNangLuong;
		private string _LuongToiThieu;
		private string _NghiepVuBH;
		private string _HSL_CB;
		private string _HSPC_ChucVu;
		private string _HSPC_TNVK;
		private string _HSPC_TNN;
		private string _HSPC_KV;
		private string _PC_DienThoai;
		private string _PC_ComTrua;
		private string _PC_Khac;
		private string _ThucLinh;
		private string _Luong_CB;
		private string _PC_CV;
		private string _PC_TNVK;
		private string _PC_TNN;
		private string _PC_KV;
		private string _TL_TNVK;
		private string _TL_TNN;
		/// <summary>
		/// _MaNhanVien and _IDCha are ints, and _TinhTrang and _TuyChonMucDong are bools, so when
		/// never set they read back as 0 and false rather than null.
		/// </summary>
		private int _MaNhanVien;
		private string _MucLuong;
		private string _MucPhuCap;
		private bool _TinhTrang;
		private int _IDCha;
		private bool _TuyChonMucDong;
		private string _ChucVuHienHanh;
		private string _LuongToiThieu_Cu;
		private string _HSPC_ChucVu_Cu;
		private string _HSL_CB_Cu;
		private string _HSPC_TNVK_Cu;
		private string _HSPC_TNN_Cu;
		private string _HSPC_KV_Cu;
		private string _PC_DienThoai_Cu;
		private string _PC_ComTrua_Cu;
		private string _PC_Khac_Cu;
		private string _PC_CV_Cu;
		private string _PC_TNVK_Cu;
		private string _PC_TNN_Cu;
		private string _PC_KV_Cu;
		private string _MucLuong_Cu;
		private string _Luong_CB_Cu;
		private string _BHXH;
		private string _BHYT;
		private string _BHTN;
		private string _BHXH_Cu;
		private string _BHYT_Cu;
		private string _BHTN_Cu;
		private string _PCTrachNhiem;
		private string _PCNangNhoc;
		private string _PCThamNien;
		private string _PCLuuDong;
		private string _PCThuHut;
		private string _PCTrachNhiem_Cu;
		private string _PCNangNhoc_Cu;
		private string _PCLuuDong_Cu;
		private string _PCThamNien_Cu;
		private string _PCThuHut_Cu;
		/// <summary>
		/// ID is stored like any other value and plays no part in Equals or GetHashCode. Two
		/// instances with different ID values can still be equal.
		/// </summary>
		public virtual int ID
		{
			get{return _ID;}
			set{_ID = value;}
		}
		public virtual string PhongBan
		{
			get{return _PhongBan;}
			set{_PhongBan = value;}
		}
		public virtual string ChucVu
		{
			get{return _ChucVu;}
			set{_ChucVu = value;}
		}
		public virtual string TuNgay
		{
			get{return _TuNgay;}
			set{_TuNgay = value;}
		}
		public virtual string DenNgay
		{
			get{return _DenNgay;}
			set{_DenNgay = value;}
		}
		public virtual string ChucNang
		{
			get{return _ChucNang;}
			set{_ChucNang = value;}
		}
		public virtual string Bac
		{
			get{return _Bac;}
			set{_Bac = value;}
		}
		public virtual string NgheNghiep
		{
			get{return _NgheNghiep;}
			set{_NgheNghiep = value;}
		}
		public virtual string TuThang
		{
			get{return _TuThang;}
			set{_TuThang = value;}
		}
		public virtual string DenThang
		{
			get{return _DenThang;}
			set{_DenThang = value;}
		}
		public virtual string HienHanh
		{
			get{return _HienHanh;}
			set{_HienHanh = value;}
		}
		public virtual string ThangNangLuong
		{
			get{return _ThangNangLuong;}
			set{_ThangNangLuong = value;}
		}
		public virtual string LuongToiThieu
		{
			get{return _LuongToiThieu;}
			set{_LuongToiThieu = value;}
		}
		public virtual string NghiepVuBH
		{
			get{return _NghiepVuBH;}
			set{_NghiepVuBH = value;}
		}
		public virtual string HSL_CB
		{
			get{return _HSL_CB;}
			set{_HSL_CB = value;}
		}
		public virtual string HSPC_ChucVu
		{
			get{return _HSPC_ChucVu;}
			set{_HSPC_ChucVu = value;}
		}
		public virtual string HSPC_TNVK
		{
			get{return _HSPC_TNVK;}
			set{_HSPC_TNVK = value;}
		}
		public virtual string HSPC_TNN
		{
			get{return _HSPC_TNN;}
			set{_HSPC_TNN = value;}
		}
		public virtual string HSPC_KV
		{
			get{return _HSPC_KV;}
			set{_HSPC_KV = value;}
		}
		public virtual string PC_DienThoai
		{
			get{return _PC_DienThoai;}
			set{_PC_DienThoai = value;}
		}
		public virtual string PC_ComTrua
		{
			get{return _PC_ComTrua;}
			set{_PC_ComTrua = value;}
		}
		public virtual string PC_Khac
		{
			get{return _PC_Khac;}
			set{_PC_Khac = value;}
		}
		public virtual string ThucLinh
		{
			get{return _ThucLinh;}
			set{_ThucLinh = value;}
		}
		public virtual string Luong_CB
		{
			get{return _Luong_CB;}
			set{_Luong_CB = value;}
		}
		public virtual string PC_CV
		{
			get{return _PC_CV;}
			set{_PC_CV = value;}
		}
		public virtual string PC_TNVK
		{
			get{return _PC_TNVK;}
			set{_PC_TNVK = value;}
		}
		public virtual string PC_TNN
		{
			get{return _PC_TNN;}
			set{_PC_TNN = value;}
		}
		public virtual string PC_KV
		{
			get{return _PC_KV;}
			set{_PC_KV = value;}
		}
		public virtual string TL_TNVK
		{
			get{return _TL_TNVK;}
			set{_TL_TNVK = value;}
		}
		public virtual string TL_TNN
		{
			get{return _TL_TNN;}
			set{_TL_TNN = value;}
		}
		public virtual int MaNhanVien
		{
			get{return _MaNhanVien;}
			set{_MaNhanVien = value;}
		}
		public virtual string MucLuong
		{
			get{return _MucLuong;}
			set{_MucLuong = value;}
		}
		public virtual string MucPhuCap
		{
			get{return _MucPhuCap;}
			set{_MucPhuCap = value;}
		}
		public virtual bool TinhTrang
		{
			get{return _TinhTrang;}
			set{_TinhTrang = value;}
		}
		public virtual int IDCha
		{
			get{return _IDCha;}
			set{_IDCha = value;}
		}
		public virtual bool TuyChonMucDong
		{
			get{return _TuyChonMucDong;}
			set{_TuyChonMucDong = value;}
		}
		public virtual string ChucVuHienHanh
		{
			get{return _ChucVuHienHanh;}
			set{_ChucVuHienHanh = value;}
		}
		/// <summary>
		/// Each property ending in _Cu has a counterpart of the same name without the suffix, but
		/// nothing in this class copies or compares one against the other.
		/// </summary>
		public virtual string LuongToiThieu_Cu
		{
			get{return _LuongToiThieu_Cu;}
			set{_LuongToiThieu_Cu = value;}
		}
		public virtual string HSPC_ChucVu_Cu
		{
			get{return _HSPC_ChucVu_Cu;}
			set{_HSPC_ChucVu_Cu = value;}
		}
		public virtual string HSL_CB_Cu
		{
			get{return _HSL_CB_Cu;}
			set{_HSL_CB_Cu = value;}
		}
		public virtual string HSPC_TNVK_Cu
		{
			get{return _HSPC_TNVK_Cu;}
			set{_HSPC_TNVK_Cu = value;}
		}
		public virtual string HSPC_TNN_Cu
		{
			get{return _HSPC_TNN_Cu;}
			set{_HSPC_TNN_Cu = value;}
		}
		public virtual string HSPC_KV_Cu
		{
			get{return _HSPC_KV_Cu;}
			set{_HSPC_KV_Cu = value;}
		}
		public virtual string PC_DienThoai_Cu
		{
			get{return _PC_DienThoai_Cu;}
			set{_PC_DienThoai_Cu = value;}
		}
		public virtual string PC_ComTrua_Cu
		{
			get{return _PC_ComTrua_Cu;}
			set{_PC_ComTrua_Cu = value;}
		}
		public virtual string PC_Khac_Cu
		{
			get{return _PC_Khac_Cu;}
			set{_PC_Khac_Cu = value;}
		}
		public virtual string PC_CV_Cu
		{
			get{return _PC_CV_Cu;}
			set{_PC_CV_Cu = value;}
		}
		public virtual string PC_TNVK_Cu
		{
			get{return _PC_TNVK_Cu;}
			set{_PC_TNVK_Cu = value;}
		}
		public virtual string PC_TNN_Cu
		{
			get{return _PC_TNN_Cu;}
			set{_PC_TNN_Cu = value;}
		}
		public virtual string PC_KV_Cu
		{
			get{return _PC_KV_Cu;}
			set{_PC_KV_Cu = value;}
		}
		public virtual string MucLuong_Cu
		{
			get{return _MucLuong_Cu;}
			set{_MucLuong_Cu = value;}
		}
		public virtual string Luong_CB_Cu
		{
			get{return _Luong_CB_Cu;}
			set{_Luong_CB_Cu = value;}
		}
		public virtual string BHXH
		{
			get{return _BHXH;}
			set{_BHXH = value;}
		}
		public virtual string BHYT
		{
			get{return _BHYT;}
			set{_BHYT = value;}
		}
		public virtual string BHTN
		{
			get{return _BHTN;}
			set{_BHTN = value;}
		}
		public virtual string BHXH_Cu
		{
			get{return _BHXH_Cu;}
			set{_BHXH_Cu = value;}
		}
		public virtual string BHYT_Cu
		{
			get{return _BHYT_Cu;}
			set{_BHYT_Cu = value;}
		}
		public virtual string BHTN_Cu
		{
			get{return _BHTN_Cu;}
			set{_BHTN_Cu = value;}
		}
		public virtual string PCTrachNhiem
		{
			get{return _PCTrachNhiem;}
			set{_PCTrachNhiem = value;}
		}
		public virtual string PCNangNhoc
		{
			get{return _PCNangNhoc;}
			set{_PCNangNhoc = value;}
		}
		public virtual string PCThamNien
		{
			get{return _PCThamNien;}
			set{_PCThamNien = value;}
		}
		public virtual string PCLuuDong
		{
			get{return _PCLuuDong;}
			set{_PCLuuDong = value;}
		}
		public virtual string PCThuHut
		{
			get{return _PCThuHut;}
			set{_PCThuHut = value;}
		}
		public virtual string PCTrachNhiem_Cu
		{
			get{return _PCTrachNhiem_Cu;}
			set{_PCTrachNhiem_Cu = value;}
		}
		public virtual string PCNangNhoc_Cu
		{
			get{return _PCNangNhoc_Cu;}
			set{_PCNangNhoc_Cu = value;}
		}
		public virtual string PCLuuDong_Cu
		{
			get{return _PCLuuDong_Cu;}
			set{_PCLuuDong_Cu = value;}
		}
		public virtual string PCThamNien_Cu
		{
			get{return _PCThamNien_Cu;}
			set{_PCThamNien_Cu = value;}
		}
		public virtual string PCThuHut_Cu
		{
			get{return _PCThuHut_Cu;}
			set{_PCThuHut_Cu = value;}
		}
		
		/// <summary>
		/// These auto-properties are plain storage and none of them takes part in equality, so
		/// changing them never changes Equals or GetHashCode results.
		/// </summary>
		public virtual string PCTrachNhiemPT
		{
			get;set;
		}
		public virtual string PC_CV_HS
		{
			get;set;
		}
		public virtual string PCThamnienVK
		{
			get;set;
		}
		public virtual string PCThamnienVKPT
		{
			get;set;
		}
		public virtual string PCThamNienPT
		{
			get;set;
		}
		public virtual string PC_Xang
		{
			get;set;
		}
		public virtual string PCTrachNhiemPT_Cu
		{
			get;set;
		}
		public virtual string PCThamnienVK_Cu
		{
			get;set;
		}
		public virtual string PCThamNienPT_Cu
		{
			get;set;
		}
		public virtual string PCThamNienVKPT_Cu
		{
			get;set;
		}
		public virtual string PC_Xang_Cu
		{
			get;set;
		}
		public virtual string PhiCongDoan
		{
			get;set;
		}
		public virtual string PhiCongDoan_Cu
		{
			get;set;
		}


        /// <summary>
        /// The is test is false both for null and for any unrelated type, so either case returns
        /// false. A runtime subclass instance passes the test and is then compared field by field.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj is ns_hosonhansu_Luong) && obj != null)
            {
                ns_hosonhansu_Luong c = (ns_hosonhansu_Luong)obj;
                // For example, two records with MucLuong "A" and the other six compared values
                // null are equal even if their IDs are 1 and 2.
                return CompareMucLuong(this, c);
            }
            return false;
        }
        /// <summary>
        /// Built from the same fields that Equals compares, so equal records share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap around Int32 instead of throwing
            // OverflowException in a build with overflow checking on. With all seven values null,
            // the sixth step is 486695567 * 31, which already exceeds Int32.MaxValue.
            unchecked
            {
                // The seed 17 and multiplier 31 make the result depend on field order. Swapping
                // the values of MucLuong and HSL_CB normally gives a different hash, although
                // Equals would also differ in that case.
                int hash = 17;
                // A null value adds 0 instead of calling GetHashCode, which would throw on null.
                // Since all seven values are settable, changing one after the object is placed in
                // a HashSet or used as a Dictionary key leaves it stored under its old hash where
                // lookups cannot find it.
                hash = hash * 31 + (MucLuong == null ? 0 : MucLuong.GetHashCode());
                hash = hash * 31 + (HSL_CB == null ? 0 : HSL_CB.GetHashCode());
                hash = hash * 31 + (PC_CV == null ? 0 : PC_CV.GetHashCode());
                hash = hash * 31 + (PC_TNVK == null ? 0 : PC_TNVK.GetHashCode());
                hash = hash * 31 + (PC_TNN == null ? 0 : PC_TNN.GetHashCode());
                hash = hash * 31 + (PC_Luong == null ? 0 : PC_Luong.GetHashCode());
                hash = hash * 31 + (CacKhoanBoSung == null ? 0 : CacKhoanBoSung.GetHashCode());
                // string.GetHashCode is ordinal like string ==, so records that are equal always
                // produce the same number here. On .NET Core that number can differ between
                // process runs, so it should not be persisted.
                return hash;
            }
        }
        #region MyRegion
        /// <summary>
        /// Uses string ==, which compares ordinally and case-sensitively, treats two nulls as equal
        /// and treats null as unequal to an empty string. So "a" against "A", or null against "",
        /// makes the records unequal. The &amp;&amp; chain stops at the first mismatch. Both
        /// arguments must be non-null: Equals passes this as the source and has already checked the
        /// target.
        /// </summary>
        private bool CompareMucLuong(ns_hosonhansu_Luong sourceLuong, ns_hosonhansu_Luong targetLuong)
        {
            return sourceLuong.MucLuong == targetLuong.MucLuong && sourceLuong.HSL_CB == targetLuong.HSL_CB && sourceLuong.PC_CV == targetLuong.PC_CV && sourceLuong.PC_TNVK == targetLuong.PC_TNVK && sourceLuong.PC_TNN == targetLuong.PC_TNN && sourceLuong.PC_Luong == targetLuong.PC_Luong && 
                   sourceLuong.CacKhoanBoSung == targetLuong.CacKhoanBoSung;
        }
        #endregion
		/// <summary>
		/// Ngay reads and writes TuNgay, so setting either one changes both. XmlIgnore keeps the
		/// value from being written twice, so it appears only under the TuNgay element.
		/// </summary>
		[XmlIgnore]
		public virtual string Ngay { get { return TuNgay; } set { TuNgay = value; } }
    }
}
