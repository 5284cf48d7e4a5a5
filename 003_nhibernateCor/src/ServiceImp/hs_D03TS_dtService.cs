/*
 * Manages hs_D03TS_dt rows grouped by IdRef and doituong; some lookups and writes are tied to the
 * Loai value "NV". Every method opens a fresh session from NHibernateSession.SessionFactory into
 * the mySession field, runs HQL or session calls, and disposes the session in finally. Lookups
 * here return an empty list rather than null when nothing matches. List writes and deletes loop
 * over their input, call the inherited CommitChanges once after the loop, then flush. Single-row
 * Add and Update set Loai to "NV" on the caller's object before writing, which puts those rows
 * inside Load_hs_d03ts_dt's Loai filter.
 */
using nhibernateCor;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Exceptions;
using NHibernate.Linq;
using NHibernate;
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Cfg;

namespace nhibernateCor.ServiceImp
{
    public class hs_D03TS_dtService : BaseService<hs_D03TS_dt, int>, Ihs_D03TS_dtService
    {
        /// <summary>
        /// The mySession
        /// </summary>
        private ISession mySession;
        #region CRUD
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sessionFactoryConfigPath"></param>
        public hs_D03TS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath){            }
        /// <summary>
        /// </summary>
        /// <param name="IdRef"></param>
        /// <param name="doiTuong"> </param>
        /// <returns></returns>
        public List<hs_D03TS_dt> Load_hs_d03ts_dt(string IdRef, int doiTuong)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Only rows whose Loai is 'NV' are returned, on top of matching IdRef and
                // doituong; GetList below runs the same query without the Loai condition.
                IList<hs_D03TS_dt> list =
                    mySession.CreateQuery("from hs_D03TS_dt where IdRef=:id and  Loai ='NV' and doituong =:doituong")
                        .SetParameter("id", IdRef).SetInt32("doituong", doiTuong).List<hs_D03TS_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                // A new empty list, not null, comes back when nothing matched, so callers can
                // iterate without a null check.
                return new List<hs_D03TS_dt>();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }


        /// <summary>
        /// Lay ra cac ban ghi trong bang HS_D03TS_DT
        /// </summary>
        /// <param name="idRef"></param>
        /// <param name="doiTuong"></param>
        /// <returns></returns>
        public List<hs_D03TS_dt> GetList(string idRef, int doiTuong)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                IList<hs_D03TS_dt> list =
                    mySession.CreateQuery("from hs_D03TS_dt where IdRef=:id and doituong =:doituong")
                        .SetParameter("id", idRef).SetInt32("doituong", doiTuong).List<hs_D03TS_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return new List<hs_D03TS_dt>();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// Insert mang cac ban ghi vao bang hs_D03TS_dt
        /// </summary>
        /// <param name="list_hs_d03ts_dt"></param>
        public void Add_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Each item goes through the inherited CreateNew with Loai left as the caller set
                // it, unlike the single-item Add_hs_d03ts_dt, which forces "NV".
                foreach (hs_D03TS_dt hSDt in list_hs_d03ts_dt)
                {
                    hs_D03TS_dt hs = CreateNew(hSDt);
                }
                // CommitChanges is called once, after every item has been passed to CreateNew. An
                // empty list skips the loop but still reaches it.
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        /// <summary>
        /// Update mang cac ban ghi vao bang hs_D03TS_dt
        /// </summary>
        /// <param name="list_hs_d03ts_dt"></param>
        public void Update_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (hs_D03TS_dt hSDt in list_hs_d03ts_dt)
                {
                    // Each item is attached to the session opened here, and its UPDATE is issued
                    // when that session flushes. Loai is not touched, unlike the single-item
                    // overload.
                    mySession.Update(hSDt);
                }
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        /// <summary>
        /// Ds Id chi tiet
        /// </summary>
        /// <param name="listId"></param>
        public void Delete_hs_d03ts_dt(List<int> listId)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (int id in listId)
                {
                    // One bulk delete per id with no doituong condition, so a row with that ID is
                    // removed whatever its doituong; Delete(listId, DT) adds that condition.
                    IQuery query = mySession.CreateQuery("delete from hs_D03TS_dt where ID = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// Xoa k can ktra loai Nv
        /// </summary>
        /// <param name="idRef"></param>
        /// <param name="doituong"></param>
        public void DeleteAll_hs_d03ts_dt(int idRef, string doituong)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // idRef is bound as an int and doituong as a string, the reverse of
                // DeleteAll(string, int) below. Both delete matching rows of every Loai.
                IQuery query = mySession.CreateQuery("delete from hs_D03TS_dt where IdRef =:id and doituong =:doituong ");
                query.SetInt32("id", idRef);
                query.SetString("doituong", doituong);
                query.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="idRef"></param>
        /// <param name="doituong"></param>
        public void DeleteAll(string idRef, int doituong)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Same bulk delete as DeleteAll_hs_d03ts_dt, but with idRef bound as a string and
                // doituong as an int.
                IQuery query = mySession.CreateQuery("delete from hs_D03TS_dt where IdRef =:id and doituong =:doituong ");
                query.SetString("id", idRef);
                query.SetInt32("doituong", doituong);
                query.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="Idref"></param>
        /// <param name="DTK"></param>
        /// <returns></returns>
        public IList<hs_D03TS_dt> GetAll_hs_d03tsdt_ByIDRef(int Idref, string DTK)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The NHibernate list is returned as it is, so an empty result is an empty IList
                // rather than null. No Loai filter is applied here.
                IList<hs_D03TS_dt> list = mySession.CreateQuery("from hs_D03TS_dt where IdRef = :id and doituong =:doituong")
                .SetParameter("id", Idref).SetString("doituong", DTK).List<hs_D03TS_dt>();
                return list;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        
        /// <summary>
        /// </summary>
        /// <param name="hs"></param>
        public void Update_hs_d03ts_dt(hs_D03TS_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Loai is overwritten with "NV" on the caller's own object before Update, so the
                // caller sees the change too and the row falls inside Load_hs_d03ts_dt's filter.
                hs.Loai = "NV";
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        /// <summary>
        /// </summary>
        /// <param name="hs"></param>
        public void Add_hs_d03ts_dt(hs_D03TS_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // As in the single-row update, Loai is forced to "NV" on the passed object. The
                // insert then uses this session's Save directly, not the inherited CreateNew used
                // by the list overload.
                hs.Loai = "NV";
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="DTK"></param>
        public int Delete_hs_d03tsdt(string ID, string DTK)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The row is deleted only when both ID and doituong match, so a wrong DTK deletes
                // nothing and 0 is returned. A non-numeric ID makes int.Parse throw a
                // FormatException before any query runs.
                int result = mySession.CreateQuery("delete from hs_D03TS_dt where ID = :id and doituong = :doituong ")
                    .SetParameter("id", int.Parse(ID)).SetString("doituong", DTK).ExecuteUpdate();
                CommitChanges();
                mySession.Clear();
                return result;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="IDref"></param>
        /// <param name="DTK"></param>
        public void Delete_IDref(int IDref, string DTK)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Removes every row of IDref whose doituong is DTK, regardless of Loai; the count
                // in result is not returned.
                int result = mySession.CreateQuery("delete from hs_D03TS_dt where IdRef = :idref and doituong = :doituong ")
                .SetParameter("idref", IDref).SetString("doituong", DTK).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }

        }

        /// <summary>
        /// </summary>
        /// <param name="listId"></param>
        /// <param name="DT"></param>
        public bool Delete(IEnumerable<int> listId, string DT)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (int id in listId)
                {
                    // Each id is deleted only within doituong DT. The 1-to-15 id check of the
                    // hs_D03TSDTK_dt service is not applied here, so any id can be removed.
                    IQuery query = mySession.CreateQuery("delete from hs_D03TS_dt where ID = :id and doituong =:doituong");
                    query.SetInt32("id", id).SetString("doituong", DT);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            // true is returned whenever no exception was thrown, even if no id matched or listId
            // was empty.
            return true;
        }
        #endregion
    }
}
