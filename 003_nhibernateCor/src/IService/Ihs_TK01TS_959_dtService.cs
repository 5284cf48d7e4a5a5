/*
 * Extends IBaseService for hs_TK01TS_959_dt with int keys, mixing calls that take a caller-owned
 * IStatelessSession with calls that open no session parameter.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
using NHibernate;
namespace nhibernateCor.IService
{
    public interface Ihs_TK01TS_959_dtService : IBaseService<hs_TK01TS_959_dt, int>
    {
        /// <summary>
        /// GetList takes idRef as a string, while DeleteAll and GetAll_hs_TK01TS_959_dt_ByIDRef
        /// take the same-named value as an int.
        /// </summary>
        List<hs_TK01TS_959_dt> GetList(string idRef);
        void Add(IStatelessSession session, hs_TK01TS_959_dt hs);
        bool Update(IEnumerable<hs_TK01TS_959_dt> list);
        void Delete(IStatelessSession session, IEnumerable<int> listId);
        void DeleteByMa(IStatelessSession session, string ma);
        bool DeleteAll(int idRef);
        void Update_hs_TK01TS_959_dt(IStatelessSession session, hs_TK01TS_959_dt hs);
        IList<hs_TK01TS_959_dt> GetAll_hs_TK01TS_959_dt_ByIDRef(int idref);
        int DeleteByIdRef(int idref);
        /// <summary>
        /// DeleteById takes a string id, although the key type argument is int.
        /// </summary>
        int DeleteById(string id);
    }
}
