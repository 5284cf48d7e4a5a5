/*
 * Contract for reading and changing hs_D02TS_ms records, built on IBaseService with int keys and
 * adding calls scoped by a parent reference id.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Ihs_D02TS_msService : IBaseService<hs_D02TS_ms, int>
    {
        void Add_D02TS(hs_D02TS_ms hs);
        void Update_D02TS(hs_D02TS_ms hs);
        IList<hs_D02TS_ms> GetAll_D02TS_ByIDRef(int Idref);
        void Delete_D02TS(int Idref);
        hs_D02TS_ms Get(string idRef);
        hs_D02TS_ms Update(hs_D02TS_ms entity);
        bool DeleteAll(int idRef);
        /// <summary>
        /// Narrows the lookup by the thang and nam strings together with Idref.
        /// </summary>
        hs_D02TS_ms GetDot(string thang, string nam, int Idref);
    }
}
