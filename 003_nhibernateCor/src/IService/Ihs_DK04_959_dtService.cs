/*
 * Contract for hs_DK04_959_dt rows on IBaseService with int keys. It covers reference-scoped
 * reads, single and batch saves, and deletes by id, by reference or by a list of ids.
 */
using System.Collections.Generic;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_DK04_959_dtService : IBaseService<hs_DK04_959_dt, int>
    {
        IList<hs_DK04_959_dt> GetAll_hs_DK04_959_dt();
        IList<hs_DK04_959_dt> GetAll_hs_DK04_959_dt_ByIDRef(int idref);
        void Update_hs_DK04_959_dt(hs_DK04_959_dt hs);
        void Add_hs_DK04_959_dt(hs_DK04_959_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool Add(IEnumerable<hs_DK04_959_dt> list);
        bool Update(IEnumerable<hs_DK04_959_dt> list);
        bool Delete(IEnumerable<int> listId);
        hs_DK04_959_dt Get(string idRef);
        /// <summary>
        /// The caller supplies the NHibernate IStatelessSession, so the caller opens and owns the
        /// session this delete uses.
        /// </summary>
        void DeleteByMa(IStatelessSession session, string ma);
    }
}
