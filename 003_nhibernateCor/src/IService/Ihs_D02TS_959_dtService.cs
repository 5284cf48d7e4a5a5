/*
 * Declares reads and writes for hs_D02TS_959_dt rows grouped by reference id, with an int type or
 * a D02TSLoai filter on reads. Some deletes and updates take an IStatelessSession from the caller,
 * so several of them can run in one session. The others take only ids or rows.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using sdenum;
using NHibernate;

namespace nhibernateCor.IService
{
    public interface Ihs_D02TS_959_dtService : IBaseService<hs_D02TS_959_dt, int>
    {
        List<hs_D02TS_959_dt> GetList(string idRef, int type);
        List<hs_D02TS_959_dt> GetListSaoChep(string idRef, int type);
        /// <summary>
        /// Returns hoso items rather than hs_D02TS_959_dt.
        /// </summary>
        IList<hoso> Get_All_hs_d02ts_959_dt();



        /// <summary>
        /// A call through this interface that omits loai takes the interface's default,
        /// Dang_THam_Gian_Bao_Hiem, at compile time, whatever default an implementation declares.
        /// </summary>
        List<hs_D02TS_959_dt> GetAll_hs_d02ts959dt_ByIDRef(int Idref, D02TSLoai loai = D02TSLoai.Dang_THam_Gian_Bao_Hiem);

        int Delete_hs_d02ts959dt(string ID);

        void Update_hs_d02ts959dt(hs_D02TS_959_dt hs);

        void Add_hs_d02ts959dt(hs_D02TS_959_dt hs);

        void DeleteAll(IStatelessSession session, int idref);

        bool Add(IEnumerable<hs_D02TS_959_dt> list);

        bool Update(IEnumerable<hs_D02TS_959_dt> list);

        void DeleteByMa(IStatelessSession session, string ma);

        void UpdateMaNN(IStatelessSession session, int ID, string ma);

        bool Delete(IEnumerable<int> listId);

        bool AddUpdateDelete(IEnumerable<hs_D02TS_959_dt> list, IEnumerable<int> listId);

        bool DeleteAll(int idRef, int type);

        /// <summary>
        /// Lấy số lần ké khai
        /// </summary>
        /// <returns></returns>
        int getRound();

        List<hs_D02TS_959_dt> GetAll_hs_d02ts959dt_ByIDRef_ByDot(int Idref, string dot, D02TSLoai loai = D02TSLoai.Dang_THam_Gian_Bao_Hiem);

        /// <summary>
        /// Same parameters and bool result as AddUpdateDelete.
        /// </summary>
        bool AddUpdateDelete_20160321(IEnumerable<hs_D02TS_959_dt> list, IEnumerable<int> listId);

        void UpdateDotKyKeKhai(string Dot);

        bool updateChucVu();
    }
}
