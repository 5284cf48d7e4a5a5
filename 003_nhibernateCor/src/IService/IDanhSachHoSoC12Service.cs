/*
 * Service contract for DanhSachHoSoC12. Its members match IDanhSachHoSoC12HNService except for the
 * entity type.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface IDanhSachHoSoC12Service : IBaseService<DanhSachHoSoC12, int>
    {
        IList<DanhSachHoSoC12> GetAll(string MaDonVi);
        bool KiemTraHs_ByThangNam(int thang, int nam, string MaDonVi);

        int GetID();

        void Save(DanhSachHoSoC12 hsC12);
    }
}
