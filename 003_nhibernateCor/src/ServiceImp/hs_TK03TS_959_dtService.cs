/*
 * Reads and writes hs_TK03TS_959_dt rows through NHibernate on top of BaseService. Every method
 * except the plain GetAll wrapper opens its own session in a using block, stored in mySession and
 * disposed when the method ends. Queries filter by MaSoThue or IdRef with HQL parameters. Writes
 * call Save, Update or bulk HQL deletes, then the base CommitChanges followed by a flush of the
 * local session. No method catches exceptions, so failures reach the caller.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_TK03TS_959_dtService : BaseService<hs_TK03TS_959_dt, int>, Ihs_TK03TS_959_dtService
    {
        private NHibernate.ISession mySession;
        public hs_TK03TS_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }
        /// <summary>
        /// Returns null rather than an empty list when no row matches the taxpayer code, so callers
        /// must check for null before iterating.
        /// </summary>
        public List<hs_TK03TS_959_dt> Get_All(string Masothue)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_TK03TS_959_dt> list = mySession.
                    CreateQuery("from " + "hs_TK03TS_959_dt" + " where " + "MaSoThue" + " = :pMaSoThue ").
                    SetParameter("pMaSoThue", Masothue).List<hs_TK03TS_959_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }

        }

        public IList<hs_TK03TS_959_dt> GetAll_hs_TK03TS_959_dt()
        {
            // Delegates to the base GetAll, which applies no filter.
            List<hs_TK03TS_959_dt> list = this.GetAll();

            return list;

        }

        /// <summary>
        /// Unlike Get_All, this returns the query result as it is, so the result is empty rather
        /// than null when nothing refers to idref.
        /// </summary>
        public IList<hs_TK03TS_959_dt> GetAll_hs_TK03TS_959_dt_ByIDRef(int idref)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_TK03TS_959_dt> list = mySession.
                    CreateQuery("from " + "hs_TK03TS_959_dt" + " where " + "IdRef" + " = :pIDRef ").
                    SetParameter("pIDRef", idref).List<hs_TK03TS_959_dt>();

                return list;
            }
        }

        public void Update_hs_TK03TS_959_dt(hs_TK03TS_959_dt hs)
        {
            hs_TK03TS_959_dt n_hs = new hs_TK03TS_959_dt();
            // After this assignment n_hs refers to the same object as hs, so the instance passed
            // in is what the session updates.
            n_hs = hs;


            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {

                // Update treats the entity as an existing row identified by its ID.
                mySession.Update(n_hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_TK03TS_959_dt(hs_TK03TS_959_dt hs)
        {

            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Save inserts the entity and assigns its identifier before the commit.
                mySession.Save(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public bool Add(IEnumerable<hs_TK03TS_959_dt> list)
        { 
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Every entity is saved in the same session; an exception partway through stops
                // the loop and propagates, so true means every Save got through.
                foreach (var hs in list)
                {
                   mySession.Save(hs);
               }
               this.CommitChanges();
               mySession.Flush();
           }
           return true;
       }
       public bool Update(IEnumerable<hs_TK03TS_959_dt> list)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var hs in list)
                {
                   // Each entity is updated by its identifier in the one session, with a single
                   // commit and flush after the loop.
                   mySession.Update(hs);
               }
               this.CommitChanges();
               mySession.Flush();
           }
           return true;
       }
       public int DeleteById(string id)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws FormatException for a non-numeric id; the count of deleted rows
                // is returned, 0 if none had that ID.
                int kq = mySession.CreateQuery("delete from  " + "hs_TK03TS_959_dt" + " where ID = (:ID)").
                        SetParameter("ID", int.Parse(id)).
                        ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return kq;

            }

        }
        public int DeleteByIdRef(int idref)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes all rows with this IdRef in one statement and returns the count, e.g. 2
                // when two rows share it.
                int kq = mySession.CreateQuery("delete from  " + "hs_TK03TS_959_dt" + " where IdRef = (:idref)").
                        SetParameter("idref", idref).
                        ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return kq;

            }
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // One delete per listed ID; repeated or absent IDs delete nothing, and with an
                // empty list only the commit and flush run.
                foreach (var item in listId)
                {
                   var query = mySession.CreateQuery("delete from  " + "hs_TK03TS_959_dt" + " where ID = (:ID)");
                   query.SetInt32("ID", item);
                   query.ExecuteUpdate();
               }
               this.CommitChanges();
               mySession.Flush();
           }
           
           return true;
       }

   }
}
