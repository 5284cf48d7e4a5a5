/*
 * Contract for hs_D03TS_ms records on IBaseService with int keys. Records are loaded and deleted
 * by reference id with a doiTuong filter, or all at once by reference.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D03TS_msService:IBaseService<hs_D03TS_ms,int>
    {
        hs_D03TS_ms Load_hs_d03ts_ms(string idRef, int doiTuong);
        hs_D03TS_ms Get(string idRef);
        void Add_hs_d03ts_ms(hs_D03TS_ms hsD03TsMs);
        void Update_hs_d03ts_ms(hs_D03TS_ms hsD03TsMs);
        void Delete_hs_d03ts_ms(int idRef, int doiTuong);
        void DeleteAll(int idRef);
    }
}
