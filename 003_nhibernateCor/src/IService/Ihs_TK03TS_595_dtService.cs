/*
 * Extends IBaseService for hs_TK03TS_595_dt with int keys: reads by MaSoThue string or int IdRef,
 * add-or-update of one entity or many, and deletes.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TK03TS_595_dtService : IBaseService<hs_TK03TS_595_dt, int>
    {
        List<hs_TK03TS_595_dt> Get_All(string MaSoThue);
        List<hs_TK03TS_595_dt> GetAllByIdRef(int IdRef);
        void AddOrUpdate(hs_TK03TS_595_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int IdRef);
        /// <summary>
        /// This batch overload returns bool, while the single-entity AddOrUpdate returns void.
        /// </summary>
        bool AddOrUpdate(IEnumerable<hs_TK03TS_595_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
