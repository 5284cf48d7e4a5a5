/*
 * Same shape as Ihs_BanCamKetChuaThuTheBHYT_dtService, for hs_BanCamKetDaThuTheBHYT_dt. It offers
 * listing by all or by idref, single-row add and update, and batch methods returning bool.
 * DeleteById takes a string, while the batch Delete takes int ids.
 */
using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_BanCamKetDaThuTheBHYT_dtService : IBaseService<hs_BanCamKetDaThuTheBHYT_dt, int>
    {
        IList<hs_BanCamKetDaThuTheBHYT_dt> GetAll_hs_BanCamKetDaThuTheBHYT();
        IList<hs_BanCamKetDaThuTheBHYT_dt> GetAll_hs_BanCamKetDaThuTheBHYT_ByIDRef(int idref);

        void Update_hs_BanCamKetDaThuTheBHYT(hs_BanCamKetDaThuTheBHYT_dt hs);
        void Add_hs_BanCamKetDaThuTheBHYT(hs_BanCamKetDaThuTheBHYT_dt hs);

        int DeleteById(string id);
        int DeleteByIdRef(int idref);

        bool Add(IEnumerable<hs_BanCamKetDaThuTheBHYT_dt> list);
        bool Update(IEnumerable<hs_BanCamKetDaThuTheBHYT_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
