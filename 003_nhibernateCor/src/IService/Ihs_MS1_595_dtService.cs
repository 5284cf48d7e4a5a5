/*
 * Service contract for hs_MS1_595_dt rows, whose single add and deletes run in a stateless session
 * supplied by the caller.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_MS1_595_dtService : nhibernateDa.IBaseService<hs_MS1_595_dt, int>
    {
       void Add(NHibernate.IStatelessSession session, hs_MS1_595_dt hs);
       void Delete(NHibernate.IStatelessSession session, IEnumerable<int> listId);
       void DeleteByMa(NHibernate.IStatelessSession session, string ma);
       /// <summary>
       /// Takes no session, unlike the members above; accepts the rows and the ids to delete
       /// together and returns one bool.
       /// </summary>
       bool AddUpdateDelete(IEnumerable<hs_MS1_595_dt> list, IEnumerable<int> listId);

        IList<hs_MS1_595_dt> GetAll_hs_MS1_595_dt_ByIDRef(int idref);

        int DeleteByIdRef(int idref);
        bool IsHasData(int idRef);
    }
}
