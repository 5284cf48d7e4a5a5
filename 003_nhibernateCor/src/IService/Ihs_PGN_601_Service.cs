/*
 * Declares the same members as Ihs_PGN_601Service for the same hs_PGN_601 type, under a separate
 * interface name.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Ihs_PGN_601_Service : IBaseService<hs_PGN_601, int>
    {
        IList<hs_PGN_601> GetAll_hs_PGN_601();
        IList<hs_PGN_601> GetAll_hs_PGN_601_ByIDRef(int idref);
        void Update_hs_PGN_601(hs_PGN_601 hs);
        bool Add(IEnumerable<hs_PGN_601> list);
        void Add_hs_PGN_601(hs_PGN_601 hs);
        bool Update(IEnumerable<hs_PGN_601> list);
        int DeleteById(int id);
        int DeleteByIdRef(int idref);
        bool Delete(IEnumerable<int> listId);
        /// <summary>
        /// Get takes an int here, where several other contracts take the reference as a string.
        /// </summary>
        hs_PGN_601 Get(int idRef);
    }
}
