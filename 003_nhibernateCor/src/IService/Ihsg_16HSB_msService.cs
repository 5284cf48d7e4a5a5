using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    /// <summary>
    /// Contract for a single header record per parent reference.
    /// </summary>
    public interface Ihsg_16HSB_msService : IBaseService<hsg_16HSB_ms, int>
    {
        hsg_16HSB_ms GetByIdRef(int idref);
        bool DeleteByIdRef(int idref);
    }
}
