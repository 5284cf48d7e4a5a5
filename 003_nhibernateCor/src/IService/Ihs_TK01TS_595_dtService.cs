/*
 * Extends IBaseService for hs_TK01TS_595_dt with int keys; Add, Delete and DeleteByMa take an
 * NHibernate IStatelessSession from the caller, and the other members take none.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TK01TS_595_dtService : IBaseService<hs_TK01TS_595_dt, int>
    {
        /// <summary>
        /// The caller supplies and owns the stateless session, so several of these calls can share
        /// one session.
        /// </summary>
        void Add(IStatelessSession session, hs_TK01TS_595_dt hs);
        void Delete(IStatelessSession session, IEnumerable<int> listId);
        void DeleteByMa(IStatelessSession session, string ma);
        bool AddUpdateDelete(IEnumerable<hs_TK01TS_595_dt> list, IEnumerable<int> listId);
        IList<hs_TK01TS_595_dt> GetAll_hs_TK01TS_595_dt_ByIDRef(int idref);
        int DeleteByIdRef(int idref);
    }
}
