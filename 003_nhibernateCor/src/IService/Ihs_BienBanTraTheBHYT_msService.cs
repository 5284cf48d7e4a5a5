/*
 * Handles hs_BienBanTraTheBHYT_ms records by reference id: as an int for listing and deleting, and
 * as a string for fetching a single record.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
     public interface Ihs_BienBanTraTheBHYT_msService:IBaseService<hs_BienBanTraTheBHYT_ms, int>
    {
        IList<hs_BienBanTraTheBHYT_ms> GetAll_BienBanTraTheBHYT_ByIDRef(int Idref);
        void Add_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_ms hs);
        void Update_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_ms hs);
        void Delete_BienBanTraTheBHYT(int Idref);
        hs_BienBanTraTheBHYT_ms Get(string idRef);
        /// <summary>
        /// Returns the entity, whereas Update_BienBanTraTheBHYT returns nothing.
        /// </summary>
        hs_BienBanTraTheBHYT_ms Update(hs_BienBanTraTheBHYT_ms entity);
        bool DeleteAll(Int32 idRef);
    }
}
