/*
 * Provides data access for hs_PhieuGiaoNhan_959_moi records through NHibernate. It can read
 * records by IdRef or all at once, save or update single records and batches, delete records by ID
 * or IdRef with HQL, and replace the record tied to an IdRef. Each method opens its own session in
 * a using block and stores it in the mySession field, so the field refers only to the session of
 * the call in progress. Writes call the base CommitChanges before flushing, and NHibernate
 * exceptions propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class hs_PhieuGiaoNhan_959_moiService : BaseService<hs_PhieuGiaoNhan_959_moi, int>, Ihs_PhieuGiaoNhan_959_moiService
    {
        /// <summary>
        /// Holds the session opened by the current method; each method overwrites it, so it carries
        /// no state from one call to the next.
        /// </summary>
        private ISession mySession;

        public hs_PhieuGiaoNhan_959_moiService(String sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public IList<hs_PhieuGiaoNhan_959_moi> GetAll_hs_PhieuGiaoNhan_959_moi()
        {
            // Delegates to the base GetAll and returns its List as an IList.
            List<hs_PhieuGiaoNhan_959_moi> listStates = GetAll();
            return listStates;
        }

        public IList<hs_PhieuGiaoNhan_959_moi> GetAll_hs_PhieuGiaoNhan_959_moi_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ToList runs the query before the using block disposes the session, so the caller
                // gets a loaded list; no match yields an empty list.
                IList<hs_PhieuGiaoNhan_959_moi> listStates = mySession.Query<hs_PhieuGiaoNhan_959_moi>().Where(x => x.IdRef.Equals(idref)).ToList();
                return listStates;
            }
        }


        public IList<hs_PhieuGiaoNhan_959_moi> GetAll_hs_PhieuGiaoNhan_959_moi_All()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_PhieuGiaoNhan_959_moi> listStates = mySession.Query<hs_PhieuGiaoNhan_959_moi>().ToList();
                return listStates;
            }
        }

        public void Update_hs_PhieuGiaoNhan_959_moi(hs_PhieuGiaoNhan_959_moi hs)
        {
            hs_PhieuGiaoNhan_959_moi item = new hs_PhieuGiaoNhan_959_moi();
            item = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the detached hs to this session by its identifier, so its row is
                // written when the session flushes.
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_PhieuGiaoNhan_959_moi(hs_PhieuGiaoNhan_959_moi hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save schedules an insert of hs in this session; the Flush below pushes it to the
                // database at the latest.
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }


        public bool Add(IEnumerable<hs_PhieuGiaoNhan_959_moi> list)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // An empty list saves nothing but still commits, flushes and returns true.
                foreach (var item in list)
                {
                    mySession.Save(item);
                }
                CommitChanges();
                mySession.Flush();
            }
            // true is returned whenever no exception escapes; failures show up only as exceptions.
            return true;
        }

        public bool Update(IEnumerable<hs_PhieuGiaoNhan_959_moi> list)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {


                foreach (var item in list)
                {
                    mySession.Update(item);
                }
                CommitChanges();
                mySession.Flush();

            }
            return true;
        }


        public int DeleteById(string id)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws FormatException before any query runs if id is not numeric,
                // e.g. "12" becomes 12 but "a1" throws; ExecuteUpdate returns the number of rows
                // deleted, 0 when none match.
                var item = mySession.CreateQuery("delete from hs_PhieuGiaoNhan_959_moi where ID= :id").SetParameter("id", int.Parse(id)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return item;
            }

        }
        public int DeleteByIdRef(int idref)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row sharing this IdRef in one statement and returns how many were
                // deleted.
                var item = mySession.CreateQuery("delete from hs_PhieuGiaoNhan_959_moi where IdRef= :idref").SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return item;


            }

        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in listId)
                {
                    // Runs one HQL delete per id, so n ids mean n statements; ids with no row
                    // delete nothing and raise no error.
                    var quertUpdate = mySession.CreateQuery("delete from hs_PhieuGiaoNhan_959_moi where ID= :id");
                    quertUpdate.SetInt32("id", item);

                    quertUpdate.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public void Add_or_Update_959(hs_PhieuGiaoNhan_959_moi hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Replaces the record for hs.IdRef by deleting the first existing row found and
                // then saving hs as new; with two existing rows at that IdRef, one stays alongside
                // hs.
                IList<hs_PhieuGiaoNhan_959_moi> listStates = mySession.Query<hs_PhieuGiaoNhan_959_moi>().Where(x => x.IdRef.Equals(hs.IdRef)).ToList();
                if (listStates.Count > 0)
                {
                    mySession.Delete(listStates[0]);
                }
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

    }

}
