/*
 * Service contract for hs_DK04_TS_959_ms records with the same member shape as the HSSV12 variant:
 * idRef lookups, single-record writes and deletes.
 */
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Ihs_DK04_TS_959_msService : nhibernateDa.IBaseService<hs_DK04_TS_959_ms, int>
    {
        hs_DK04_TS_959_ms Load_hs_DK04_TS_959_ms(string idRef, int doiTuong);
        hs_DK04_TS_959_ms Get(string idRef);
        void Add_hs_DK04_TS_959_ms(hs_DK04_TS_959_ms hsDK04Ms);
        void Update_hs_DK04_TS_959_ms(hs_DK04_TS_959_ms hsDK04Ms);
        void Delete_hs_DK04_TS_959_ms(int idRef, int doiTuong);
        void DeleteAll(int idRef);
        /// <summary>
        /// Looks up by thang and nam as strings plus an int Idref.
        /// </summary>
        hs_DK04_TS_959_ms GetDot(string thang, string nam, int Idref);
    }
}
