/*
 * Declares single-entity add, update and lookup for hs_C70B_HD_PA_959_ms, plus deletes by an int
 * reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C70B_HD_PA_959_msService : IBaseService<hs_C70B_HD_PA_959_ms, int>
    {
        IList<hs_C70B_HD_PA_959_ms> GetAll_C70B_959_ByIDRef(int Idref);
        void Add_C70B_959(hs_C70B_HD_PA_959_ms hs);
        void Update_C70B_959(hs_C70B_HD_PA_959_ms hs);
        void Delete_C70B_959(int Idref);
        /// <summary>
        /// Get takes a string, unlike the int reference id used elsewhere.
        /// </summary>
        hs_C70B_HD_PA_959_ms Get(string idRef);
        /// <summary>
        /// Returns the entity, unlike the void Update_C70B_959.
        /// </summary>
        hs_C70B_HD_PA_959_ms Update(hs_C70B_HD_PA_959_ms entity);
        bool DeleteAll(int idRef);



    }
}
