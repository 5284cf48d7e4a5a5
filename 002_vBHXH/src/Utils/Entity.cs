/*
 * Declares a flat property bag, FileHSo, and an Infragistics creation filter, CreationUIElement.
 * FileHSo holds settable string properties plus one integer count, and all of them stay null or
 * zero until assigned. CreationUIElement plugs into Infragistics UI element creation and keeps a
 * width given at construction, while its hooks leave the default child elements as they are.
 */
namespace vBHXH.Utils
{
    public class FileHSo
    {
        public string id { get; set; }
        public string so_ho_so { get; set; }
        public string so_ho_so_bs { get; set; }
        public string ma_quy_trinh { get; set; }
        public string ten_quy_trinh { get; set; }
        public string ky_ke_khai { get; set; }
        public string phuong_an { get; set; }
        /// <summary>
        /// This is the only non-string property, and it is 0 until set.
        /// </summary>
        public int so_luong_file { get; set; }
        public string ten_file_ho_so { get; set; }
        public string ma_giao_dich { get; set; }
        public string user_name { get; set; }
        public string ma_don_vi { get; set; }
        public string ma_so_thue { get; set; }
        public string ma_co_quan_ql { get; set; }
        public string to_chuc_id { get; set; }
        public string ten_to_chuc { get; set; }
        public string thoi_gian_gui_ivan { get; set; }
        public string ma_loi { get; set; }
        public string ten_loi { get; set; }
        public string duong_dan_file_nop { get; set; }
        public string duong_dan_file_ket_qua_gd { get; set; }
        public string da_ky { get; set; }
        public string da_gui { get; set; }
        public string thoi_gian_gui_bhxh { get; set; }
        public string so_lan_gui { get; set; }
        public string loai_file { get; set; }
        public string email_nkk { get; set; }
        public string add_info_1 { get; set; }
        public string add_info_2 { get; set; }
        public string add_info_3 { get; set; }
        public string add_info_4 { get; set; }
        public string add_info_5 { get; set; }
        /// <summary>
        /// Lets callers create an empty instance and fill the properties afterwards.
        /// </summary>
        public FileHSo()
        {
        }
    }
    public partial class CreationUIElement : Infragistics.Win.IUIElementCreationFilter
    {
        private int width;
        /// <summary>
        /// Stores the given width in a private field of this filter instance.
        /// </summary>
        public CreationUIElement(int Width)
        {
            this.width = Width;
        }
        /// <summary>
        /// Returning false tells Infragistics to go on creating the parent's child elements the
        /// normal way.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            return false;
        }
        /// <summary>
        /// Runs after the child elements are built, and leaving it empty keeps them exactly as
        /// created.
        /// </summary>
        public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
        }
    }
}
