/*
 * Reads and writes hs_C65HD_959 rows, mostly with HQL run in a fresh NHibernate session per call.
 * Each method opens its session from NHibernateSession.SessionFactory into the shared _mySession
 * field and does its work. Each writing method then calls the base CommitChanges before flushing,
 * and the using block disposes the session on exit. Lookups filter on IdRef, while deletes work by
 * ID, by IdRef or by a list of IDs.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using nhibernateHlp;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class C65HD_959_dtService : BaseService<hs_C65HD_959, int>, Ihs_C65HD_959_dtService
    {
        /// <summary>
        /// Reassigned by every method's using block, so it points at a live session only while one
        /// of those blocks runs; afterwards it still holds the disposed one.
        /// </summary>
        private ISession _mySession;
        //Hàm khởi tạo
        public C65HD_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #region cac phuong thuc them sua xoa luu du lieu
        public IList<nhibernateCor.Domain.hs_C65HD_959> GetAll_hs_C65HD_959_dt()
        {
            // The empty list created here is replaced by the result of the base GetAll.
            var lstRerult = new List<nhibernateCor.Domain.hs_C65HD_959>();
            lstRerult = GetAll();
            return lstRerult;
        }
        public IList<nhibernateCor.Domain.hs_C65HD_959> GetAll_hs_C65HD_dt_ByIDRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Only rows with ID above 1 are returned, so a row with id 1 is skipped even
                // when its IdRef matches.
                IList<nhibernateCor.Domain.hs_C65HD_959> list = _mySession.CreateQuery(@"From hs_C65HD_959 hs Where hs.ID > 1 and hs.IdRef = :idref ")
                .SetParameter("idref", idref).List<hs_C65HD_959>();
                return list;
            }
        }
        public void Update_hs_C65HD_959(hs_C65HD_959 hs)
        {
            hs_C65HD_959 entity = new hs_C65HD_959();
            entity = hs;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the caller's own object, since entity is just another reference
                // to hs; here and in every other writing method, CommitChanges is called before
                // Flush.
                _mySession.Update(entity);
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void Add_hs_C65HD_959(hs_C65HD_959 hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Saves each item in the same session and returns true once the loop, commit and flush
        /// finish; an empty list saves nothing and still returns true.
        /// </summary>
        public bool Add(IEnumerable<hs_DK04_959_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_DK04_959_dt obj in list)
                {
                    _mySession.Save(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// True is returned unconditionally, so a failure reaches the caller only as an exception
        /// from Update, CommitChanges or Flush.
        /// </summary>
        public bool Update(IEnumerable<hs_C65HD_959> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_C65HD_959 obj in list)
                {
                    _mySession.Update(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public int DeleteById(int id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery querry = _mySession.CreateQuery(@"DELETE FROM hs_C65HD_959 WHERE ID=:id");
                querry.SetParameter("id", id);
                // ExecuteUpdate runs the HQL bulk delete directly and returns the number of rows
                // removed, e.g. 1 when the ID exists and 0 when it does not.
                int result = querry.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();

                return result;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery querry = _mySession.CreateQuery(@"DELETE FROM hs_C65HD_959 WHERE IdRef = :idref ");
                querry.SetParameter("idref", idref);
                // Removes every row with this IdRef, and the result counts them, so three rows
                // sharing IdRef 8 give 3.
                int result = querry.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();

                return result;
            }
        }
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs one DELETE statement per id and discards the affected counts; an empty list
                // runs none.
                foreach (int id in listId)
                {
                    var query = _mySession.CreateQuery(@"DELETE FROM hs_C65HD_959 WHERE ID=:id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        #endregion

        public hs_C65HD_959 Get(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_C65HD_959 ret_Lst = new hs_C65HD_959();
                // Unlike GetAll_hs_C65HD_dt_ByIDRef this accepts id 1, because the filter here is
                // ID above 0.
                IList<hs_C65HD_959> lst = _mySession.CreateQuery(@" From hs_C65HD_959 hs Where hs.ID > 0 and hs.IdRef = :idRef")
                    .SetParameter("idRef", idRef).List<hs_C65HD_959>();
                // When no row matches, the newly constructed hs_C65HD_959 is returned instead of
                // null; otherwise the first match in query order is returned.
                if (lst.Count > 0)
                {
                    ret_Lst = lst[0];
                }
                return ret_Lst;
            }
        }

       
    }
}
