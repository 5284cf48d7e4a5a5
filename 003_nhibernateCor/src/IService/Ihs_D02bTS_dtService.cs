/*
 * Contract for hs_D02bTS_dt rows on IBaseService with int keys. It offers reads of every row or
 * only one reference's rows, and deletes by id, by reference, or by a list of loai values.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Ihs_D02bTS_dtService : IBaseService<hs_D02bTS_dt, int>
    {
        IList<hs_D02bTS_dt> GetAll_hs_d02btsdt();
        IList<hs_D02bTS_dt> GetAll_hs_D02bTS_dt_ByIDRef(int Idref);
        void Delete_Loai(IList<int> loai);
        void Update_hs_d02btsdt(hs_D02bTS_dt hs);
        void Add_hs_d02btsdt(hs_D02bTS_dt hs);
        void Delete_hs_d02btsdt(string ID);
        void Delete_IDref(int IDref);
        int XoaTatCa();
    }
}
