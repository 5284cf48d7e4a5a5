/*
 * Holds one record's values as public virtual auto-properties, with no logic, validation or
 * defaults of its own, so whatever creates or loads an instance must fill every field. Being
 * virtual, each member can be overridden by a derived type.
 */
using System;

namespace nhibernateCor.Domain
{
    public class DangkyDichvu
    { 
        /// <summary>
        /// ID is a string with no generated value, so it stays null until assigned.
        /// </summary>
        public virtual string ID { get; set; }
        public virtual string amnd_state { get; set; }
        /// <summary>
        /// amnd_date is the only DateTime here, so an unset instance holds DateTime.MinValue.
        /// Date-like fields such as thoi_han_tu_ngay are plain strings with no parsing or format
        /// check.
        /// </summary>
        public virtual DateTime amnd_date { get; set; }
        public virtual string amnd_officer { get; set; }
        public virtual string amnd_prev { get; set; }
        /// <summary>
        /// As an int, amnd_type reads 0 when never set, so 0 cannot be told apart from an
        /// unassigned value.
        /// </summary>
        public virtual int amnd_type { get; set; }

        public virtual string id_cong_ty { get; set; }
        public virtual string ten_to_chuc { get; set; }
        public virtual string ten_chu_the_cts { get; set; }
        public virtual string ten_to_chuc_cks { get; set; }
        public virtual string so_serial { get; set; }
        public virtual string thoi_han_tu_ngay { get; set; }
        public virtual string thoi_han_den_ngay { get; set; }
        public virtual string email { get; set; }
        public virtual string so_dien_thoai { get; set; }
        public virtual string ngay_dang_ky { get; set; }
        /// <summary>
        /// A new instance starts with dang_hoat_dong false until it is set.
        /// </summary>
        public virtual bool dang_hoat_dong { get; set; }
        public virtual string ly_do_ngung { get; set; }
        public virtual string ngay_ngung_dich_vu { get; set; }
        public virtual string ma_loi { get; set; }
        public virtual string ten_loi { get; set; }

        public virtual string duong_dan_file_nop { get; set; }
        public virtual string duong_dan_file_ket_qua_gd { get; set; }
        public virtual string da_ky { get; set; }
        public virtual string da_gui { get; set; }
        public virtual string thoi_gian_gui_bhxh { get; set; }
        /// <summary>
        /// so_lan_gui is kept as text, so nothing here ensures it holds a number.
        /// </summary>
        public virtual string so_lan_gui { get; set; }
        public virtual string loai_file { get; set; }
        public virtual string email_nkk { get; set; }
        public virtual string dia_chi_server_file_nop { get; set; }
        public virtual string thu_muc_goc_luu_file { get; set; }
        public virtual string thu_muc_file_nop { get; set; }
        public virtual string ten_file_ho_so { get; set; }
        public virtual string ma_don_vi { get; set; }
        public virtual string ma_so_thue { get; set; }
        public virtual string ma_co_quan_ql { get; set; }
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
        public virtual int loai_giao_dich { get; set; }

        /// <summary>
        /// in_process, like loai_giao_dich and server_file_id, reads 0 until assigned.
        /// </summary>
        public virtual int in_process { get; set; }

        public virtual int server_file_id { get; set; }
        public virtual string fs_ip { get; set; }
        public virtual string fs_root { get; set; }
        public virtual string fs_username { get; set; }
        public virtual string fs_password { get; set; }

        public virtual string messid { get; set; }

		/// <summary>
		/// Step of the registration history that the first-registration screen lists.
		/// </summary>
		public virtual string Sohoso { get; set; }
		/// <summary>
		/// Buoc, BuocType and TrangThai are ints that also default to 0 on a new instance.
		/// </summary>
		public virtual int Buoc { get; set; }
		public virtual int BuocType { get; set; }
		public virtual int TrangThai { get; set; }
		public virtual string GhiChu { get; set; }
    }
}
