/*
 * Declares operations on hs_BanCamKetChuaThuTheBHYT_dt rows beyond IBaseService with an int key:
 * listing all rows or those for an idref, single-row add and update, and batch add, update and
 * delete that report bool. DeleteById takes its id as a string.
 */
using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_BanCamKetChuaThuTheBHYT_dtService : IBaseService<hs_BanCamKetChuaThuTheBHYT_dt, int>
    {
        IList<hs_BanCamKetChuaThuTheBHYT_dt> GetAll_hs_BanCamKetChuaThuTheBHYT();
        IList<hs_BanCamKetChuaThuTheBHYT_dt> GetAll_hs_BanCamKetChuaThuTheBHYT_ByIDRef(int idref);

        void Update_hs_BanCamKetChuaThuTheBHYT(hs_BanCamKetChuaThuTheBHYT_dt hs);
        void Add_hs_BanCamKetChuaThuTheBHYT(hs_BanCamKetChuaThuTheBHYT_dt hs);

        int DeleteById(string id);
        int DeleteByIdRef(int idref);

        bool Add(IEnumerable<hs_BanCamKetChuaThuTheBHYT_dt> list);
        bool Update(IEnumerable<hs_BanCamKetChuaThuTheBHYT_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
