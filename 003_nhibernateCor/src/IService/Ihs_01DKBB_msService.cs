/*
 * Service contract for hs_01DKBB_ms, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_01DKBB_msService : IBaseService<hs_01DKBB_ms, int>
    {
        /// <summary>
        /// Takes both IdCongTy and IDref as strings, while Get_DangKi_BaoHiem_ByIDref takes only
        /// IDref.
        /// </summary>
        hs_01DKBB_ms Load_DangKi_BaoHiem(string IdCongTy, string IDref);

        hs_01DKBB_ms Get_DangKi_BaoHiem_ByIDref(string IDref);

        void UpDate_DangKi_Bao_Hiem(hs_01DKBB_ms ttdk);

        void Add_DangKi_Bao_Hiem(hs_01DKBB_ms ttdk);

        /// <summary>
        /// Both this and DeleteIDref take an int.
        /// </summary>
        void Delete_DangKi_Bao_Hiem(int ID);

        void DeleteIDref(int idref);
    }
}
