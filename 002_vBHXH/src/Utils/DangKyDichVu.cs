/*
 * Holds one record as public mutable fields, with no methods, constructors or validation, so any
 * caller can read or assign every value directly.
 */
using System;

namespace vBHXH.Utils
{
    public class DangKyDichVu
    {
        public string ID;
		public string amnd_state;
		public DateTime amnd_date;
		public string amnd_officer;
		public string amnd_prev;
		public int amnd_type;



		public string IdCongTy;
        public int IDThongTinDonVi;
        public string CoQuanBHXHQuanLy;
        public string TenChuTheCTS;
        public string TenToChucCKS;
        public string SoSerialCTS;
        /// <summary>
        /// DateTime is a value type, so these dates and NgayDangKy, NgayNgungDichVu hold
        /// DateTime.MinValue when never assigned, not null.
        /// </summary>
        public DateTime ThoiHanTuNgay;
        public DateTime ThoiHanDenNgay;
        public string Email;
        public string SoDienThoai;
        public DateTime NgayDangKy;
        public bool DangHoatDong;
        public string LyDoNgung;
        public DateTime NgayNgungDichVu;


        public string add_info_1;
		public string add_info_2;
		public string add_info_3;
		public string add_info_4;
		public string add_info_5;


	}
}
