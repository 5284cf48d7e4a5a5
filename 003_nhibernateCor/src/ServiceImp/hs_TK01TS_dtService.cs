/*
 * Writes TK1-TS rows together with their family-member rows. Add and Update both go through Save,
 * which writes each row and then its children in one stateless-session transaction. The delete
 * methods each open a stateless session with no transaction and run one HQL bulk delete per call;
 * they touch only hs_TK01TS_dt rows.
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
    /// Rows of the TK1-TS declaration. Add and Update also save each row's family-member entries
    /// (dsCon_hs_TK01TS_po), linked to the row by IdChiTiet. Ma is the staff code, kept in HoTen.
    /// </summary>
    public class hs_TK01TS_dtService : BaseService<hs_TK01TS_dt, int>, Ihs_TK01TS_dtService
    {
        public hs_TK01TS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public List<hs_TK01TS_dt> GetList(string idRef)
        {
            int id = int.Parse(idRef);
            // Reads the rows of one declaration; a non-numeric idRef throws FormatException.
            return Query.Where(x => x.IdRef == id).ToList();
        }

        public bool Add(IEnumerable<hs_TK01TS_dt> list)
        {
            return Save(list, false);
        }

        public int Add(hs_TK01TS_dt hs)
        {
            Save(new[] { hs }, false);
            // Returns the identifier that the stateless Insert set on hs.
            return hs.ID;
        }

        public bool Update(IEnumerable<hs_TK01TS_dt> list)
        {
            return Save(list, true);
        }

        private bool Save(IEnumerable<hs_TK01TS_dt> list, bool update)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                session.BeginTransaction();
                try
                {
                    // A row is written before its children, so an inserted row already has its
                    // generated ID when the children copy it. For example, a row inserted with ID
                    // 57 and IdRef 12 gives each child IdChiTiet 57 and IdRef 12.
                    foreach (hs_TK01TS_dt item in list)
                    {
                        if (update) session.Update(item);
                        else session.Insert(item);
                        // A null dsCon_hs_TK01TS_po throws here, and the whole batch is rolled
                        // back.
                        foreach (hs_TK01TS_po con in item.dsCon_hs_TK01TS_po)
                        {
                            con.IdChiTiet = item.ID;
                            con.IdRef = item.IdRef;
                            // A child with an ID above zero is updated, otherwise it is inserted.
                            // Save never deletes a child, so dropping one from the list leaves its
                            // row in place.
                            if (con.ID > 0) session.Update(con);
                            else session.Insert(con);
                        }
                    }
                    session.Transaction.Commit();
                }
                catch (Exception)
                {
                    session.Transaction.Rollback();
                    throw;
                }
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                foreach (int item in listId)
                {
                    // One bulk delete per ID; the family-member rows of a deleted row are not
                    // touched here.
                    session.CreateQuery("delete hs_TK01TS_dt where ID=:ID").SetInt32("ID", item).ExecuteUpdate();
                }
            }
            return true;
        }

        public bool DeleteByMa(string ma)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Matches on HoTen with no IdRef condition, so the staff code is removed from
                // every declaration.
                session.CreateQuery("delete hs_TK01TS_dt where HoTen=:Ma").SetParameter("Ma", ma).ExecuteUpdate();
            }
            return true;
        }

        public bool DeleteAll(int idRef)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Removes every row of the declaration idRef and returns true whatever the count.
                session.CreateQuery("delete hs_TK01TS_dt where IdRef=:IdRef").SetInt32("IdRef", idRef).ExecuteUpdate();
            }
            return true;
        }
    }
}
