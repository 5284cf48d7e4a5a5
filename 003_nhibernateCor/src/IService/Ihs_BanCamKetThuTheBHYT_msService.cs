using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_BanCamKetThuTheBHYT_msService : IBaseService<hs_BanCamKetThuTheBHYT_ms, int>
    {
        IList<hs_BanCamKetThuTheBHYT_ms> GetAll_BanCamKetThuTheBHYT_ByIDRef(int Idref);

        void Add_BanCamKetThuTheBHYT(hs_BanCamKetThuTheBHYT_ms hs);

        void Update_BanCamKetThuTheBHYT(hs_BanCamKetThuTheBHYT_ms hs);

        /// <summary>
        /// Removes by the parent reference, not by row id.
        /// </summary>
        void Delete_BanCamKetThuTheBHYT(int Idref);

        /// <summary>
        /// Takes the record reference as a string while DeleteAll takes an int.
        /// </summary>
        hs_BanCamKetThuTheBHYT_ms Get(string idRef);
        /// <summary>
        /// Returns the entity instance after the update, so callers should continue with the
        /// returned object.
        /// </summary>
        hs_BanCamKetThuTheBHYT_ms Update(hs_BanCamKetThuTheBHYT_ms entity);

        /// <summary>
        /// Xóa toàn bộ entity theo mã số hồ sơ
        /// </summary>
        /// <param name="idRef">Mã số hồ sơ</param>
        /// <returns></returns>
        bool DeleteAll(int idRef);
    }
}
