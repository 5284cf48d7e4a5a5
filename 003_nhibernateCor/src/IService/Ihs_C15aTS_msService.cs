/*
 * Declares data operations for hs_C15aTS_ms records on top of IBaseService with int keys: lookups
 * and bulk changes grouped by a reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C15aTS_msService : IBaseService<hs_C15aTS_ms, int>
    {
        List<hs_C15aTS_ms> GetList(string idRef);
        IList<hs_C15aTS_ms> GetAll_hs_c15atsms();

        IList<hs_C15aTS_ms> GetAll_hs_C15aTS_ms_ByIDRef(int Idref);


        bool Add(IEnumerable<hs_C15aTS_ms> list);
        bool Update(IEnumerable<hs_C15aTS_ms> list);
        /// <summary>
        /// Bulk delete takes bare int ids rather than entities and reports its outcome as a bool.
        /// </summary>
        bool Delete(IEnumerable<int> listId);

        bool DeleteByMa(string ma);

        void Delete_IDref(int IDref);
    }
}
