/*
 * Contract for hs_D05TS_ms records on IBaseService with int keys. Its members match the D05TS 959
 * header contract, including a Get that takes the reference as a string.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D05TS_msService : IBaseService<hs_D05TS_ms, int>
    {
        IList<hs_D05TS_ms> GetAll_D05TS_ByIDRef(int Idref);
        void Add_D05TS(hs_D05TS_ms hs);
        void Update_D05TS(hs_D05TS_ms hs);
        void Delete_D05TS(int Idref);
        hs_D05TS_ms Get(string idRef);
        hs_D05TS_ms Update(hs_D05TS_ms entity);
        bool DeleteAll(int idRef);
    }
}
