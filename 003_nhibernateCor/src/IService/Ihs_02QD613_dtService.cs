/*
 * Gets one hs_02QD613_dt by string reference, saves one through a combined add-or-update, and
 * deletes by int reference.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_02QD613_dtService : IBaseService<hs_02QD613_dt, int>
    {
        hs_02QD613_dt Get(string idRef);
        void AddOrUpdate(hs_02QD613_dt hs);
        void DeleteIdRef(int idRef);
    }
}
