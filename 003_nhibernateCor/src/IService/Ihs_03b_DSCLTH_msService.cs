/*
 * Gets one hs_03b_DSCLTH_ms by string reference and deletes those under an int reference.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_03b_DSCLTH_msService : IBaseService<hs_03b_DSCLTH_ms, int>
    {
        hs_03b_DSCLTH_ms Get(string idRef);
        bool DeleteAll(int idRef);
    }
}
