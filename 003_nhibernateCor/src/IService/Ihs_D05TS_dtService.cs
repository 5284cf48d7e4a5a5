/*
 * Contract for hs_D05TS_dt rows on IBaseService with int keys. Batch add, update and delete work
 * over IEnumerable sequences, and reads are scoped to an int reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D05TS_dtService : IBaseService<hs_D05TS_dt, int>
    {
        List<hs_D05TS_dt> Load_hs_d05ts_dt(int idRef);
        void Add_hs_d05ts_dt(IEnumerable<hs_D05TS_dt> listHsD05TsDt);
        void Update_hs_d05ts_dt(IEnumerable<hs_D05TS_dt> listHsD05TsDt);
        void Delete_hs_d05ts_dt(IEnumerable<int> listId);
        void DeleteAll_hs_d03ts_dt(int idRef);
        List<hs_D05TS_dt> GetAll_hs_D05TSdt_ByIDRef(int p);
        /// <summary>
        /// Takes the rows and a list of int ids together and returns a bool.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_D05TS_dt> list, IEnumerable<int> listId);
        void DeleteAll(int p);
    }
}
