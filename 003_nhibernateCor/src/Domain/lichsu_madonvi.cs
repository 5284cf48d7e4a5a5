using System;

namespace nhibernateCor.Domain
{
    // Lịch sử biến động mã đơn vị
    public class lichsu_madonvi
    {
        /// <summary>
        /// Key is a string, matching the string identifier type given to the base service.
        /// </summary>
        public virtual string Id { get; set; } // ID tham chiếu
        public virtual string CongTyId { get; set; } // ID doanh nghiệp
        public virtual string MaDonViCu { get; set; } // Mã đơn vị cũ
        public virtual string MaDonViMoi { get; set; } // Mã đơn vị cập nhật

        public virtual DateTime? NgayCapNhatBHXH { get; set; } // Ngày cập nhật bên BHXH
        /// <summary>
        /// Non-nullable, so every record carries a detection date, while the agency update, apply
        /// and recheck dates may stay null.
        /// </summary>
        public virtual DateTime NgayPhatHien { get; set; } // Ngày phát hiện thay đổi
        public virtual DateTime? NgayApDung { get; set; } // Ngày áp dụng mã mới
        public virtual DateTime? KiemTraLaiSau { get; set; } // Thời gian kiểm tra lại mã mới

        public virtual string TrangThai { get; set; } // Trạng thái xử lý
        public virtual string LoiCuoi { get; set; } // Thông điệp lỗi gần nhất
        public virtual string MaCoQuan { get; set; } // Mã cơ quan

        /// <summary>
        /// Parameterless constructor required for NHibernate to instantiate the entity.
        /// </summary>
        public lichsu_madonvi()
        {
        }
    }
}
