/*
 * Service contract for C70A_636_ms, extending IBaseService with an int type argument.
 */
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface IC70A_636_msService: IBaseService<C70A_636_ms, int>
    {
        /// <summary>
        /// Returns a single C70A_636_ms for an idref, not a list.
        /// </summary>
        C70A_636_ms GetByIDRef(int idref);
        int DeleteByIdRef(int idref);
        bool AddUpdateDelete(C70A_636_ms hs);
        int GetMaxIdC70a();
    }
}
