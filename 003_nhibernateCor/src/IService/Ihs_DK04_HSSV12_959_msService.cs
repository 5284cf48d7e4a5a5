/*
 * Service contract for hs_DK04_HSSV12_959_ms records on top of nhibernateDa.IBaseService with an
 * int key, adding idRef lookups, single-record writes and deletes.
 */
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Ihs_DK04_HSSV12_959_msService : nhibernateDa.IBaseService<hs_DK04_HSSV12_959_ms, int>
    {
       hs_DK04_HSSV12_959_ms Load_hs_DK04_HSSV12_959_ms(string idRef, int doiTuong);
       hs_DK04_HSSV12_959_ms Get(string idRef);
       void Add_hs_DK04_HSSV12_959_ms(hs_DK04_HSSV12_959_ms hsDK04Ms);
       void Update_hs_DK04_HSSV12_959_ms(hs_DK04_HSSV12_959_ms hsDK04Ms);
       /// <summary>
       /// idRef is an int here but a string in the lookups above.
       /// </summary>
       void Delete_hs_DK04_HSSV12_959_ms(int idRef, int doiTuong);
       void DeleteAll(int idRef);

        hs_DK04_HSSV12_959_ms GetDot(string thang, string nam, int Idref);
    }
}
