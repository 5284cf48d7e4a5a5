/*
 * Declares reference-scoped reads, upserts and deletes for hs_D01TS_595_dt rows.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_D01TS_595_dtService : IBaseService<hs_D01TS_595_dt, int>
    {
        IList<hs_D01TS_595_dt> GetAllByIDRef(int idref);
        void AddOrUpdate(hs_D01TS_595_dt hs);
        /// <summary>
        /// DeleteById takes a string, while the bulk Delete takes int ids.
        /// </summary>
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        /// <summary>
        /// The sequence overload returns bool; the single one is void.
        /// </summary>
        bool AddOrUpdate(IEnumerable<hs_D01TS_595_dt> list);
        bool Delete(IEnumerable<int> listId);



    }
}
