/*
 * Handles dm_benhvien records: listing, lookup by MA_BV, filtering by the first two characters of
 * MA_BV, add, update, delete and a full-table reload. Two more queries go from an MA_BV to dm_tinh
 * rows, or to strings from a predefined SQL query. Every method except InsertDB assigns a new
 * session to the shared mySession field and disposes it in a finally block. Add, Update and Delete
 * also call the base class's CommitChanges before flushing that session, while InsertDB works on a
 * stateless session with its own transaction.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class dm_benhvienService : BaseService<dm_benhvien, int>, Idm_benhvienService
    {
        public dm_benhvienService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public IList<dm_benhvien> Get_All()
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_benhvien j")
                    .List<dm_benhvien>();
                return results.ToList();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        public dm_benhvien Get_dm_Benhvien_ID(string ma_bv)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_benhvien j where j.MA_BV=:ma_bv")
                         .SetParameter("ma_bv", ma_bv)
                         .List<dm_benhvien>();
                // Only the first match is returned. With no match, the finally block still
                // disposes the session and the method falls through to return null.
                if (results.Count > 0)
                {
                    return results[0];
                }
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            return null;
        }
        public List<dm_benhvien> Get_dm_benhvien_ma_tinh(string ma_tinh)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // HQL substring is 1-based, so substring(j.MA_BV,1,2) takes the first two
                // characters: a row with MA_BV "79012" is returned for ma_tinh "79".
                var results = mySession.CreateQuery("from dm_benhvien j where substring(j.MA_BV,1,2)=:ma_tinh")
                         .SetParameter("ma_tinh", ma_tinh)
                         .List<dm_benhvien>();

                var list = results.ToList();
                return list;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        /// <summary>
        /// Them moi benh vien
        /// </summary>
        /// <param name="dm_benhvien"></param>
        public void Add_dm_benhvien(dm_benhvien dm_benhvien)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The entity is saved through the base class's CreateNew and CommitChanges rather
                // than through mySession, which is only flushed and then disposed.
                this.CreateNew(dm_benhvien);
                this.CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        public void Update_dm_benhvien(dm_benhvien dm_benhvien)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Update attaches the detached entity to this new session, so its state is written
                // when mySession is flushed below, after the base class's CommitChanges.
                mySession.Update(dm_benhvien);
                this.CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        public IList<dm_tinh> GetIdTinh_TheoMaBv(string ma_bv)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The subquery takes the first two characters of the matching dm_benhvien row's
                // MA_BV and selects dm_tinh rows whose MA_TINH_TP equals them. An unknown ma_bv
                // yields an empty list, and the IList is returned as loaded, without a ToList
                // copy.
                var results = mySession.CreateQuery("from dm_tinh j where j.MA_TINH_TP in (select substring(d.MA_BV, 1, 2) from dm_benhvien d where d.MA_BV=:ma_bv)")
                         .SetParameter("ma_bv", ma_bv)
                         .List<dm_tinh>();
                return results;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// Xoa benh vien theo ma_bv
        /// </summary>
        /// <param name="ma_bv"></param>
        public void Delete_dm_benhvien_ma_bv(string ma_bv)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // An HQL bulk delete runs directly in the database without loading entities; when
                // no row has this MA_BV, zero rows are affected and no error is raised.
                var hql = ("delete from dm_benhvien j where j.MA_BV=:ma_bv");
                var entity = mySession.CreateQuery(hql);
                entity.SetParameter("ma_bv", ma_bv);
                entity.ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

       
        public IList<string> GetNameByID(string matinh, string ma_bv)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Runs the SQL text held in Base.Constant.QueryDomain.getNameTinhBenhvien with
                // ma_tinh and ma_bv bound, reading each row as one string.
                IList<string> lst = mySession.CreateSQLQuery(Base.Constant.QueryDomain.getNameTinhBenhvien)
                    .SetParameter("ma_tinh", matinh).SetParameter("ma_bv", ma_bv).List<string>();
                // A null or empty result makes the method return null, never an empty list.
                if (lst != null)
                {
                    if (lst.Count > 0)
                    {
                        return lst.ToList();
                    }
                }
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            return null;
        }
        public bool InsertDB(List<dm_benhvien> listbenhvien)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // Deleting every dm_benhvien row and inserting the new list share one
                    // transaction. Any exception, including one from a null list, rolls it back
                    // and returns false, keeping the previous rows.
                    session.BeginTransaction();
                    const string query = " delete from dm_benhvien";
                    IQuery myQuery = session.CreateQuery(query);
                    myQuery.ExecuteUpdate();
                    foreach (var dm_benhvien in listbenhvien)
                    {
                        session.Insert(dm_benhvien);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception eMain)
                {
                    if (session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
