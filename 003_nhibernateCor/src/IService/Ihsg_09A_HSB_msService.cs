using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    /// <summary>
    /// Contract for a header record read by a string reference and deleted by an int one.
    /// </summary>
    public interface Ihsg_09A_HSB_msService : IBaseService<hsg_09A_HSB_ms, int>
    {
        hsg_09A_HSB_ms Get(string idRef);
        void DeleteByIdRef(int IdRef);
        bool AddOrUpdate(hsg_09A_HSB_ms hs);
    }
}
