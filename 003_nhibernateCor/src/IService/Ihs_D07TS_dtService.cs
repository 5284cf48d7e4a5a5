/*
 * Contract for hs_D07TS_dt rows on IBaseService with int keys. Reads return every row or one
 * reference's rows, and deletes work by string id, by ma, by reference, or by a list of int ids.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D07TS_dtService : IBaseService<hs_D07TS_dt, int>
    {
        IList<hs_D07TS_dt> GetAll_hs_d07tsdt();
        IList<hs_D07TS_dt> GetAll_hs_D07TS_dt_ByIDRef(int idref);
        void Update_hs_d07tsdt(hs_D07TS_dt hs);
        void Add_hs_d07tsdt(hs_D07TS_dt hs);
        int DeleteById(string id);
        bool DeleteByMa(string ma);
        int DeleteByIdRef(int idref);
        bool Delete_hs_D07TS_dt(IEnumerable<int> listID);
    }
}
