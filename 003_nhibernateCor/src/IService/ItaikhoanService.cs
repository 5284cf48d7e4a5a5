using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    /// <summary>
    /// Service for taikhoan records keyed by int; the getStatus/Update pairs below check and run
    /// one-time data migrations.
    /// </summary>
    public interface ItaikhoanService : IBaseService<taikhoan, int>
    {
        bool UpdateTaiKhoan(taikhoan tk);
        //Them tai khoan
        taikhoan AddTaiKhoan(taikhoan tk);
        taikhoan GetByName(string username);
        /// <summary>
        /// Read the matching status flag before calling its update, so each migration runs only
        /// once.
        /// </summary>
        bool getFirstStatusUpdateChucVu(); // kiem tra status CHUCVU
        bool StatusUpdateChucVu();
        bool getStatusUpdatePath(); //kiem tra status path
        bool UpdateStatusPath();
        bool getStatusUpdateMaNhanVien();//Kiem tra trang thai status ma nhan vien
        bool getStatusUpdateHovaTenNhanVien();
        bool UpdateMaNhanVien();
        bool UpdateHovaTenNhanVien();
        bool getStatusMaPhongBan();
        bool UpdateMaPhongBan();
        //Update thay đổi thông tin
        bool UpdateThayDoiTT(string CongTyId);
        //Kiểm tra thay đổi thông tin
        bool GetThayDoiTT(string CongTyId);
        /// <summary>
        /// Returns an int for the given company id rather than a taikhoan object.
        /// </summary>
        int GetUserByIdCompany(string idCompany);
    }
}
