/*
 * Reads and writes family-member rows. They are linked to their parent TK1-TS row by IdChiTiet and
 * to the declaration by IdRef, and BHXHType separates the kinds. Reads filter the base class's
 * Query. Each write method opens its own stateless session and writes one statement per item,
 * without beginning a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Family-member entries of a TK1-TS row; the parent row is IdChiTiet and BHXHType tells the
    /// kind of entry.
    /// </summary>
    public class hs_TK01TS_poService : BaseService<hs_TK01TS_po, int>, Ihs_TK01TS_poService
    {
        public hs_TK01TS_poService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public List<hs_TK01TS_po> GetList(int idParent)
        {
            // All children of one parent row, of every BHXHType.
            return Query.Where(x => x.IdChiTiet == idParent).ToList();
        }

        public List<hs_TK01TS_po> GetList(int IdRef, string BHXHtype)
        {
            // One kind of entry across the whole declaration IdRef, whatever the parent row.
            return Query.Where(x => x.IdRef == IdRef && x.BHXHType == BHXHtype).ToList();
        }

        public List<hs_TK01TS_po> Get_ByParent(int IdParent, string BHXHtype)
        {
            return Query.Where(x => x.IdChiTiet == IdParent && x.BHXHType == BHXHtype).ToList();
        }

        public bool Add(IEnumerable<hs_TK01TS_po> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Each item is inserted as its own statement, and no transaction is begun here.
                foreach (hs_TK01TS_po item in list) session.Insert(item);
            }
            return true;
        }

        public bool Update(IEnumerable<hs_TK01TS_po> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Each item must already exist, since Update never inserts.
                foreach (hs_TK01TS_po item in list) session.Update(item);
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                foreach (int item in listId)
                {
                    session.CreateQuery("delete hs_TK01TS_po where ID=:ID").SetInt32("ID", item).ExecuteUpdate();
                }
            }
            return true;
        }

        public bool DeleteAll(int idParent)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Deletes by parent row (IdChiTiet), not by declaration, despite the name
                // DeleteAll.
                session.CreateQuery("delete hs_TK01TS_po where IdChiTiet=:IdChiTiet").SetInt32("IdChiTiet", idParent).ExecuteUpdate();
            }
            return true;
        }
    }
}
