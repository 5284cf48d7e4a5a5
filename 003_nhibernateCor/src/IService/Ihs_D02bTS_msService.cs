/*
 * Contract for hs_D02bTS_ms records on IBaseService with int keys. It offers single-record add and
 * update, plus read and delete keyed by the parent reference id.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;


namespace nhibernateCor.IService
{
    public interface Ihs_D02bTS_msService : IBaseService<hs_D02bTS_ms, int>
    {
        void Add_D02bTS(hs_D02bTS_ms hs);
        void Update_D02bTS(hs_D02bTS_ms hs);
        void Delete_D02bTS(int Idref);
        IList<hs_D02bTS_ms> GetAll_D02bTS_ByIDRef(int Idref);
    }
}
