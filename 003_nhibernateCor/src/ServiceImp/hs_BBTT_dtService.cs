/*
 * Reads, adds, updates and deletes hs_BBTT_dt rows through NHibernate. Reading all rows goes
 * through the inherited BaseService.GetAll. Every other method opens a fresh session from
 * NHibernateSession.SessionFactory into the shared mySession field, and the using block disposes
 * it when the method leaves. Write methods do their session work, call the inherited
 * CommitChanges, and then flush or clear the session.
 */
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
    public class hs_BBTT_dtService : BaseService<hs_BBTT_dt, int>, Ihs_BBTT_dtService
    {
        /// <summary>
        /// Each method overwrites this field with its own new session, so it never carries state
        /// from one call to the next.
        /// </summary>
        NHibernate.ISession mySession;
        public hs_BBTT_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public IList<hs_BBTT_dt> GetAll_hs_bbttdt()
        {
            List<hs_BBTT_dt> entries = base.GetAll();
            return entries;
        }
        public IList<hs_BBTT_dt> GetAll_hs_BBTT_dt_ByIDRef(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // List<T>() runs the query at once, so the rows are loaded before the using block
                // disposes the session. No match gives an empty list.
                var getall = mySession.CreateQuery("from hs_BBTT_dt b where b.idref=:idref").SetParameter("idref", Idref).List<hs_BBTT_dt>();
                return getall;
            }
        }
        public bool Update_hs_bbttdt(hs_BBTT_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        public bool Add_hs_bbttdt(hs_BBTT_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        public int Delete_hs_bbttdt(String ID)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // int.Parse throws FormatException for a non-numeric ID before any delete runs.
                // The result is the number of rows the bulk delete removed: 0 when the ID is
                // absent, 1 for an existing key.
                var a = mySession.CreateQuery("delete   from  hs_BBTT_dt  b where b.ID=:ID ").SetParameter("ID", int.Parse(ID)).ExecuteUpdate();
                CommitChanges();
                // A bulk HQL delete goes straight to the database, so Clear drops any entities
                // this session still caches.
                mySession.Clear();
                return a;
            }

        }
        public void Delete_hs_bbttdt_IDref(int IDref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // Removes every row sharing this idref in one statement. The affected-row count is
                // not passed back to the caller.
                var a = mySession.CreateQuery("delete   from  hs_BBTT_dt  b where b.idref=:ID ").SetParameter("ID", IDref).ExecuteUpdate();
                CommitChanges();
                mySession.Clear();
            }

        }
    }
}
