/*
 * Handles hs_BangKe_959_ms records mostly by reference id: as an int for listing and deleting, and
 * as a string for fetching one record.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_BangKe_959_msService : IBaseService<hs_BangKe_959_ms, int>
    {
        IList<hs_BangKe_959_ms> GetAll_BangKe_959_ByIDRef(int Idref);
        void Add_BangKe_959(hs_BangKe_959_ms hs);
        void Update_BangKe_959(hs_BangKe_959_ms hs);
        void Delete_BangKe_959(int Idref);
        hs_BangKe_959_ms Get(string idRef);
        hs_BangKe_959_ms Update(hs_BangKe_959_ms entity);
        bool DeleteAll(Int32 idRef);
    }
}
