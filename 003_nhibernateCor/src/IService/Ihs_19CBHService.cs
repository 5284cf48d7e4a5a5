/*
 * Gets one hs_19CBH by string reference, saves one through a combined add-or-update, and deletes
 * by int reference.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_19CBHService : IBaseService<hs_19CBH, int>
    {
        hs_19CBH Get(string idRef);
        void AddOrUpdate(hs_19CBH hs);
        void DeleteIdRef(int idRef);
    }
}
