/*
 * Contract for hs_D05TS_959_dt rows on IBaseService with int keys. Batch add, update and delete
 * take IEnumerable sequences, and reads and deletes are scoped to an int reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D05TS_959_dtService : IBaseService<hs_D05TS_959_dt, int>
    {
        List<hs_D05TS_959_dt> Load_hs_d05ts_959_dt(int idRef);
        void Add_hs_d05ts_959_dt(IEnumerable<hs_D05TS_959_dt> listHsD05Ts959Dt);
        void Update_hs_d05ts_959_dt(IEnumerable<hs_D05TS_959_dt> listHsD05Ts959Dt);
        void Delete_hs_d05ts_959_dt(IEnumerable<int> listId);
        void DeleteAll_hs_d05ts_959_dt(int idRef);
        List<hs_D05TS_959_dt> GetAll_hs_D05TS959dt_ByIDRef(int idRef);
        /// <summary>
        /// Takes the rows and a list of int ids in one call and returns a bool.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_D05TS_959_dt> list, IEnumerable<int> listId);
        void DeleteAll(int idRef);
        bool DeleteByMa(string ma);
    }
}
