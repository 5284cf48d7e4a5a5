/*
 * Manages dm_huyen district rows. It lists them sorted by ten_huyen, either all of them or only
 * those within one ma_tinh, and finds one by code, name or ID. It also saves one district and
 * replaces the whole table. Most methods open their own session from the shared factory and keep
 * it in mySession, while GetListMaHuyen goes through the inherited Query. AddHuyen picks CreateNew
 * or a session Update by whether ID is zero. InsertDB deletes and reinserts all rows in one
 * stateless-session transaction.
 */
using System;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class dm_huyenService : nhibernateDa.BaseService<dm_huyen, int>, Idm_huyenService
    {
        /// <summary>
        /// Every session-based method here assigns the session it opens, so this holds the one
        /// opened most recently.
        /// </summary>
        private ISession mySession = null;
        public dm_huyenService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public System.Collections.Generic.IList<dm_huyen> Get_All()
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Sorting by ten_huyen returns districts in name order rather than insertion
                // order.
                var listValue = session.CreateQuery("from dm_huyen p order by p.ten_huyen").List<dm_huyen>();
                return listValue.ToList();
            }
        }

        public System.Collections.Generic.List<dm_huyen> GetHuyenByTinh(string ma_tinh)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Only districts whose ma_tinh equals the argument, in name order; an unknown or
                // null province code gives an empty list.
                var listValue = session.CreateQuery("from dm_huyen p where p.ma_tinh =:ma_tinh order by p.ten_huyen")
                .SetParameter("ma_tinh", ma_tinh).List<dm_huyen>();
                return listValue.ToList();
            }
        }
        /// <summary>
        /// them moi huyen
        /// </summary>
        /// <param name="ttct"></param>
        /// <returns></returns>
        public dm_huyen AddHuyen(dm_huyen ttct)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A zero ID goes through CreateNew and a non-zero ID through Update on the session
                // opened here; both paths commit and return the same instance passed in.
                if (ttct.ID == 0)
                {
                    dm_huyen ttctNew = this.CreateNew(ttct);
                    CommitChanges();
                }
                else
                {
                    // The non-zero-ID path reattaches ttct to the session opened above, so its
                    // current state is written on flush.
                    mySession.Update(ttct);
                    CommitChanges();
                    mySession.Flush();

                }
                return ttct;
            }
        }

        /// <summary>
        /// Returns the first district whose ma_huyen matches, or null for a null, empty or unknown
        /// code.
        /// </summary>
        public dm_huyen layhuyen_TheoMa(string ma_huyen)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(ma_huyen))
                {
                    var listRecords = session.CreateQuery("from dm_huyen p where p.ma_huyen=:ma_huyen")
                        .SetParameter("ma_huyen", ma_huyen).List<dm_huyen>();
                    if (listRecords.Count > 0)
                    {
                        return listRecords[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Matches ten_huyen exactly; when several districts share a name, only the first row
        /// returned is given back.
        /// </summary>
        public dm_huyen layHuyen_TheoTen(string Ten)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(Ten))
                {
                    var listRecords = session.CreateQuery("from dm_huyen p where p.ten_huyen=:ten_huyen")
                        .SetParameter("ten_huyen", Ten).List<dm_huyen>();
                    if (listRecords.Count > 0)
                    {
                        return listRecords[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Takes the ID as a string and returns null for a null or empty one without querying;
        /// otherwise returns the first row with that ID, or null.
        /// </summary>
        public dm_huyen layhuyen_TheoID(string ID)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(ID))
                {
                    var listRecords = session.CreateQuery("from dm_huyen p where p.ID=:ID")
                        .SetParameter("ID", ID).List<dm_huyen>();
                    if (listRecords.Count > 0)
                    {
                        return listRecords[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Projects only the ma_huyen codes of districts in ma_tinh through the inherited Query; an
        /// unknown code gives an empty list.
        /// </summary>
        public System.Collections.Generic.IList<string> GetListMaHuyen(string ma_tinh)
        {
            return (from huyen in this.Query
                    where huyen.ma_tinh.Equals(ma_tinh)
                    select huyen.ma_huyen).ToList();
        }

        /// <summary>
        /// Returns true when the delete and every insert have committed. On any exception it rolls
        /// back and returns false, including when a null list fails in the foreach, so the old rows
        /// stay.
        /// </summary>
        public bool InsertDB(System.Collections.Generic.List<dm_huyen> listhuyen)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    string strSQL = "delete from dm_huyen ";
                    var query = session.CreateQuery(strSQL);

                    // The delete runs after BeginTransaction, so it is covered by the
                    // transaction that the rollback undoes.
                    query.ExecuteUpdate();
                    foreach (var item in listhuyen)
                    {
                        // Items are inserted in list order, each as its own INSERT through the
                        // stateless session.
                        session.Insert(item);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    session.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
