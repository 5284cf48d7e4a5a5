/*
 * Contract for hs_DK04_959_ms records on IBaseService with int keys. Records are loaded and
 * deleted by reference with a doiTuong filter, and looked up by the thang and nam strings within a
 * reference.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_DK04_959_msService : IBaseService<hs_DK04_959_ms, int>
    {
        hs_DK04_959_ms Load_hs_DK04_959_ms(string idRef, int doiTuong);
        hs_DK04_959_ms Get(string idRef);
        void Add_hs_DK04_959_ms(hs_DK04_959_ms hsDK04Ms);
        void Update_hs_DK04_959_ms(hs_DK04_959_ms hsDK04Ms);
        void Delete_hs_DK04_959_ms(int idRef, int doiTuong);
        void DeleteAll(int idRef);
        hs_DK04_959_ms GetDot(string thang, string nam, int Idref);
    }
}
