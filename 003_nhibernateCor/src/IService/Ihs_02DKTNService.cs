/*
 * Loads, adds, updates and deletes hs_02DKTN records; load and delete are both addressed by an int
 * reference.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_02DKTNService : IBaseService<hs_02DKTN, int>
    {
        hs_02DKTN Load_hs_02_dktn(int idRef);
        void Add_hs_02_dktn(hs_02DKTN hs02Dktn);
        void Update_hs_02_dktn(hs_02DKTN hs02Dktn);
        void Delete_hs_02_dktn(int idRef);
    }
}
