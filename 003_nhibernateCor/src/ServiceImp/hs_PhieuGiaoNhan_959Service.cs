/*
 * Provides persistence operations for hs_PhieuGiaoNhan_959 records: reads by IdRef or of all rows,
 * single and batch saves and updates, bulk HQL deletes by ID or IdRef, and a replace-by-IdRef
 * upsert. Each method opens its own session from NHibernateSession.SessionFactory, stores it in
 * mySession, and disposes it when its using block ends, so no entity stays attached to a session
 * between calls. Write methods do their work, then call the inherited CommitChanges, then Flush
 * the session, in that order.
 */
using System.Collections.Generic;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
	
	public class hs_PhieuGiaoNhan_959Service : BaseService<hs_PhieuGiaoNhan_959, int>, Ihs_PhieuGiaoNhan_959Service
	{
		/// <summary>
		/// Holds whichever session the running method opened; each method reassigns it, and the
		/// stored session is disposed once that method's using block ends.
		/// </summary>
		private ISession mySession = null;
        public hs_PhieuGiaoNhan_959Service(string sessionFactoryConfigPath)
        : base(sessionFactoryConfigPath)
        { }

        /// <summary>
        /// Delegates to the inherited GetAll, unlike GetAll_hs_PhieuGiaoNhan_959_All, which runs
        /// its own HQL query in a fresh session.
        /// </summary>
        public IList<hs_PhieuGiaoNhan_959> GetAll_hs_PhieuGiaoNhan_959()
        {
            var list = GetAll();
            return list;
        }

        public IList<hs_PhieuGiaoNhan_959> GetAll_hs_PhieuGiaoNhan_959_ByIDRef(int idref)
        {
            // The list is materialised by List before the session is disposed; it is empty when no
            // row has that IdRef.
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_PhieuGiaoNhan_959> list = mySession.CreateQuery("from hs_PhieuGiaoNhan_959 where IdRef=:p0")
                    .SetParameter("p0", idref)
                    .List<hs_PhieuGiaoNhan_959>();
                return list;
            }
        }

        public IList<hs_PhieuGiaoNhan_959> GetAll_hs_PhieuGiaoNhan_959_All()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_PhieuGiaoNhan_959> list = mySession.CreateQuery("from hs_PhieuGiaoNhan_959 as n ")
                    .List<hs_PhieuGiaoNhan_959>();
                return list;
            }
        }

        public void Update_hs_PhieuGiaoNhan_959(hs_PhieuGiaoNhan_959 hs)
        {
            hs_PhieuGiaoNhan_959 row = new hs_PhieuGiaoNhan_959();
            row = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(row);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_PhieuGiaoNhan_959(hs_PhieuGiaoNhan_959 hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Saves each item in one session, then commits and flushes once; an empty sequence saves
        /// nothing but still reaches CommitChanges, and the result is true whenever no exception is
        /// thrown.
        /// </summary>
        public bool Add(IEnumerable<hs_PhieuGiaoNhan_959> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_PhieuGiaoNhan_959 tb in list)
                {
                    mySession.Save(tb);
                }

                CommitChanges();
                mySession.Flush();
            }

            return true;
        }

        public bool Update(IEnumerable<hs_PhieuGiaoNhan_959> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_PhieuGiaoNhan_959 tb in list)
                {
                    mySession.Update(tb);
                }

                CommitChanges();
                mySession.Flush();
            }

            return true;
        }
        /// <summary>
        /// id goes through int.Parse, so a non-numeric string throws FormatException before any
        /// query runs; the result is the row count from ExecuteUpdate, 0 when no row has that ID.
        /// </summary>
        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = mySession.CreateQuery(@"Delete from hs_PhieuGiaoNhan_959 where ID=:p0");
                int numberRowDeleted = query.SetInt32("p0", int.Parse(id)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return numberRowDeleted;
            }
        }

        /// <summary>
        /// Removes every row sharing idref in one bulk HQL delete and returns how many were
        /// removed.
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = mySession.CreateQuery(@"Delete from hs_PhieuGiaoNhan_959 where IdRef=:p0 ");
                int numberRowDeleted = query.SetInt32("p0", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return numberRowDeleted;
            }
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int tb in listId)
                {
                    // Each id gets its own bulk delete, so listId {4, 9} issues two statements;
                    // ids with no row affect nothing, and the returned true does not reflect how
                    // many rows went.
                    IQuery query = mySession.CreateQuery(@"Delete from hs_PhieuGiaoNhan_959 where ID=:where_id ");
                    query.SetInt32("where_id", tb);
                    query.ExecuteUpdate();
                }

                CommitChanges();
                mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// Only the first existing match for hs.IdRef is deleted before hs is saved, so if two rows
        /// already share that IdRef, one survives beside the new row; with no match this is a plain
        /// save.
        /// </summary>
        public void Add_or_Update_959(hs_PhieuGiaoNhan_959 hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_PhieuGiaoNhan_959> list = mySession.CreateQuery("from hs_PhieuGiaoNhan_959 where IdRef=:p0")
                      .SetParameter("p0", hs.IdRef)
                      .List<hs_PhieuGiaoNhan_959>();
                if (list.Count > 0)
                {
                    mySession.Delete(list[0]);
                }
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
    }
}
