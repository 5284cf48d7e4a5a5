/*
 * Handles hs_A01aTS_ms records by int reference for listing and deleting, and by string reference
 * for a single fetch. One Update overload returns the entity.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_A01aTS_msService : IBaseService<hs_A01aTS_ms, int>
    {
        void Add_A01aTS(hs_A01aTS_ms hs);
        void Update_A01aTS(hs_A01aTS_ms hs);
        IList<hs_A01aTS_ms> GetAll_A01aTS_ByIDRef(int Idref); 
        void Delete_A01aTS(int Idref);
        hs_A01aTS_ms Get(string idRef);
        hs_A01aTS_ms Update(hs_A01aTS_ms entity);
    }
}
