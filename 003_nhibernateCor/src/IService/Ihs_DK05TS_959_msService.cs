/*
 * Contract for hs_DK05TS_959_ms records on IBaseService with int keys. Records are loaded and
 * deleted by reference and doiTuong, and found by the thang and nam strings.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_DK05TS_959_msService : IBaseService<hs_DK05TS_959_ms, int>
    {
        hs_DK05TS_959_ms Load_hs_DK05TS_959_ms(string idRef, int doiTuong);
        hs_DK05TS_959_ms Get(string idRef);
        /// <summary>
        /// This GetDot overload takes no reference id; the overload below adds Idref.
        /// </summary>
        hs_DK05TS_959_ms GetDot(string thang, string nam);
        void Add_hs_DK05TS_959_ms(hs_DK05TS_959_ms hsDK05Ms);
        void Update_hs_DK05TS_959_ms(hs_DK05TS_959_ms hsDK05Ms);
        void Delete_hs_DK05TS_959_ms(int idRef, int doiTuong);
        void DeleteAll(int idRef);
        hs_DK05TS_959_ms GetDot(string thang, string nam, int Idref);
    }
}
