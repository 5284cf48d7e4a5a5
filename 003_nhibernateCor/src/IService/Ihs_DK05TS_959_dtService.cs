/*
 * Contract for hs_DK05TS_959_dt rows on IBaseService with int keys. Batch add, update and delete
 * work over IEnumerable sequences, and several reads are scoped to an int reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_DK05TS_959_dtService : IBaseService<hs_DK05TS_959_dt, int>
    {
        List<hs_DK05TS_959_dt> Load_hs_dk05ts_959_dt(int idRef);
        void Add_hs_dk05ts_959_dt(IEnumerable<hs_DK05TS_959_dt> listHsDK05Ts959Dt);
        void Update_hs_dk05ts_959_dt(IEnumerable<hs_DK05TS_959_dt> listHsDK05Ts959Dt);
        void Delete_hs_dk05ts_959_dt(IEnumerable<int> listId);
        void DeleteAll_hs_dk05ts_959_dt(int idRef);
        List<hs_DK05TS_959_dt> GetAll_hs_DK05TS959dt_ByIDRef(int idRef);
        /// <summary>
        /// Returns an IList, where the neighbouring reference read returns a List; both take an int
        /// reference.
        /// </summary>
        IList<hs_DK05TS_959_dt> GetAllList_hs_DK05_959_dt_ByIDRef(int idref);
        bool AddUpdateDelete(IEnumerable<hs_DK05TS_959_dt> list, IEnumerable<int> listId);
        void DeleteAll(int idRef);
        hs_DK05TS_959_dt Get(string idRef);
        List<hs_DK05TS_959_dt> GetAll_hs_DK05TS959dt_ByIDSaochep(int idRef);
    }
}
