/*
 * Contract for hs_D05TS_959_ms records on IBaseService with int keys. An int reference drives
 * lookup and delete, while Get takes the reference as a string.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D05TS_959_msService : IBaseService<hs_D05TS_959_ms, int>
    {
        IList<hs_D05TS_959_ms> GetAll_D05TS_959_ByIDRef(int Idref);
        void Add_D05TS_959(hs_D05TS_959_ms hs);
        void Update_D05TS_959(hs_D05TS_959_ms hs);
        void Delete_D05TS_959(int Idref);
        hs_D05TS_959_ms Get(string idRef);
        hs_D05TS_959_ms Update(hs_D05TS_959_ms entity);
        bool DeleteAll(int idRef);
    }
}
