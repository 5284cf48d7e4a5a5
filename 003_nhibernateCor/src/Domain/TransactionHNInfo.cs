/*
 * Holds one record as a flat set of public read-write properties, with no logic, validation or
 * links between fields. Every property is virtual, so a subclass, such as a runtime-generated
 * proxy, can override any getter or setter.
 */
using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// There is no constructor or initializer, so a new instance has every string property null,
    /// both int properties 0, and amnd_date at DateTime.MinValue.
    /// </summary>
    public class TransactionHNInfo
    {		
 
        #region properties

        
        public virtual string amnd_state { get; set; }
        
        /// <summary>
        /// DateTime is a non-nullable struct, so an unset date reads as DateTime.MinValue rather
        /// than null; an empty date from a data source has no null value to land in.
        /// </summary>
        public virtual DateTime amnd_date { get; set; }
        
        public virtual string amnd_officer { get; set; }
        
        public virtual string amnd_prev { get; set; }
        
        public virtual int amnd_type { get; set; }

        
        public virtual string id { get; set; }

        public virtual string so_ho_so { get; set; }
        
        public virtual string so_ho_so_bs { get; set; }
                
        public virtual string ma_quy_trinh { get; set; }
        
        public virtual string ten_quy_trinh { get; set; }
        
        public virtual string ky_ke_khai { get; set; }
        
        public virtual string phuong_an { get; set; }
        
        /// <summary>
        /// This is an int, while the file name and path fields are strings, and nothing keeps the
        /// count in step with them.
        /// </summary>
        public virtual int so_luong_file { get; set; }
        
        public virtual string ten_file_ho_so { get; set; }
        
        public virtual string ma_giao_dich { get; set; }
        
        public virtual string user_name { get; set; }
        
        public virtual string ma_don_vi { get; set; }
        
        public virtual string ma_so_thue { get; set; }
        
        public virtual string ma_co_quan_ql { get; set; }
        
        public virtual string to_chuc_id { get; set; }
        
        public virtual string ten_to_chuc { get; set; }
        
        /// <summary>
        /// Send times are kept as plain strings, so no parsing or format check happens here; any
        /// text, including empty, is accepted.
        /// </summary>
        public virtual string thoi_gian_gui_ivan { get; set; }
        
        public virtual string ma_loi { get; set; }
        
        public virtual string ten_loi { get; set; }
        
        public virtual string duong_dan_file_nop { get; set; }
        
        public virtual string dia_chi_server_file_nop { get; set; }
        
        public virtual string thu_muc_goc_luu_file { get; set; }
        
        public virtual string thu_muc_file_nop { get; set; }
        
        public virtual string duong_dan_file_ket_qua_gd { get; set; }
        
        public virtual string da_ky { get; set; }
        
        public virtual string da_gui { get; set; }
        
        public virtual string thoi_gian_gui_bhxh { get; set; }
        
        /// <summary>
        /// so_lan_gui and file_size are strings rather than numbers, so a caller must parse them
        /// before doing arithmetic or range checks.
        /// </summary>
        public virtual string so_lan_gui { get; set; }
        
        public virtual string loai_file { get; set; }
        
        public virtual string email_nkk { get; set; }
        
        public virtual string file_size { get; set; }
        
        public virtual string mes_hn_id { get; set; }
        
        /// <summary>
        /// add_info_1 through add_info_10 are ten identical string slots, and this class gives none
        /// of them a meaning.
        /// </summary>
        public virtual string add_info_1 { get; set; }
        
        public virtual string add_info_2 { get; set; }
        
        public virtual string add_info_3 { get; set; }
        
        public virtual string add_info_4 { get; set; }
        
        public virtual string add_info_5 { get; set; }
        
        public virtual string add_info_6 { get; set; }
        
        public virtual string add_info_7 { get; set; }
        
        public virtual string add_info_8 { get; set; }
        
        public virtual string add_info_9 { get; set; }
        
        public virtual string add_info_10 { get; set; }

        #endregion

    }
}
