/*
 * Service contract for hs_DK04_TS_959_dt rows with an int key, offering whole-table and per-idref
 * reads, single and batch writes, and deletes by id, idref or ma.
 */
using nhibernateCor.Domain;
using NHibernate;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_DK04_TS_959_dtService : nhibernateDa.IBaseService<hs_DK04_TS_959_dt, int>
    {
        IList<hs_DK04_TS_959_dt> GetAll_hs_DK04_TS_959_dt();
        IList<hs_DK04_TS_959_dt> GetAll_hs_DK04_TS_959_dt_ByIDRef(int idref);
        void Update_hs_DK04_TS_959_dt(hs_DK04_TS_959_dt hs);
        void Add_hs_DK04_TS_959_dt(hs_DK04_TS_959_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool Add(IEnumerable<hs_DK04_TS_959_dt> list);
        bool Update(IEnumerable<hs_DK04_TS_959_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        hs_DK04_TS_959_dt Get(string idRef);
        /// <summary>
        /// Takes its NHibernate stateless session from the caller and returns nothing, unlike the
        /// int-returning deletes above.
        /// </summary>
        void DeleteByMa(NHibernate.IStatelessSession session, string ma);
    }

}
