/*
 * Service contract for DanhSachHoSoC12HN. Its members match those of IDanhSachHoSoC12Service one
 * for one, apart from the entity type.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface IDanhSachHoSoC12HNService : IBaseService<DanhSachHoSoC12HN, int>
    {
        IList<DanhSachHoSoC12HN> GetAll(string MaDonVi);
        /// <summary>
        /// Takes the ints thang and nam plus MaDonVi and returns only a bool.
        /// </summary>
        bool KiemTraHs_ByThangNam(int thang, int nam, string MaDonVi);

        int GetID();

        void Save(DanhSachHoSoC12HN hsC12);
    }
}
