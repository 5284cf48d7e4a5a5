/*
 * Reads and deletes hs_D03TSDTK_dt rows through HQL, filtered by IdRef, by doituong or by row ID,
 * and saves or updates single rows. Each method opens its own session from
 * NHibernateSession.SessionFactory into the shared mySession field and disposes it in finally, so
 * entities come back detached. The list lookups return null rather than an empty list when nothing
 * matches, so callers must check for null. Writes call the inherited CommitChanges after the query
 * or session call. Delete(IEnumerable<int>) stops as soon as it meets an id from 1 to 15.
 */
using nhibernateCor;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateDa;
using NHibernate.Exceptions;
using NHibernate.Linq;
using NHibernate;
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Cfg;

namespace nhibernateCor.ServiceImp
{
    public class
        hs_D03TSDTK_dtService : BaseService<hs_D03TSDTK_dt, int>, Ihs_D03TSDTK_dtService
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
        public hs_D03TSDTK_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath){}
        /// <summary>
        /// </summary>
        /// <param name="idRef"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<hs_D03TSDTK_dt> GetList(string idRef,int type)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Both IdRef and doituong must match; IdRef is bound from the string idRef and
                // doituong from the int type.
                IList<hs_D03TSDTK_dt> list = mySession.CreateQuery("from hs_D03TSDTK_dt where IdRef=:idref and doituong=:doituong")
                    .SetParameter("idref", idRef).SetParameter("doituong",type).List<hs_D03TSDTK_dt>();
                if (list.Count > 0)
                {
                    // ToList copies the NHibernate IList into a new List<T> to fit the declared
                    // return type; the empty case falls through to null below.
                    return list.ToList();
                }
                return null;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        public List<hs_D03TSDTK_dt> GetListSaoChep(string idRef, int type)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Picks rows of the given IdRef whose doituong is neither type nor 3. For example,
                // with type 1, rows with doituong 2 or 4 are returned and rows with 1 or 3 are
                // not; with type 3, only that one value is excluded.
                IList<hs_D03TSDTK_dt> list = mySession.CreateQuery("from hs_D03TSDTK_dt where IdRef=:idref and doituong<>:doituong and doituong<>3")
                    .SetParameter("idref", idRef).SetParameter("doituong", type).List<hs_D03TSDTK_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        #endregion
        #region them
        /// <summary>
        /// </summary>
        /// <param name="Idref"></param>
        /// <returns></returns>
        public List<hs_D03TSDTK_dt> GetAll_hs_d03dtktsdt_ByIDRef(int Idref)
        {
            // Only values below -1 are rejected, so -1 and 0 still reach the query. The check sits
            // before the try, so this exception reaches the caller as is and is not replaced by
            // the catch below.
            if (Idref < -1)
                throw new Exception("ID Ho so khong dung");
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                IList<hs_D03TSDTK_dt> list = mySession.CreateQuery("from hs_D03TSDTK_dt where IdRef = :id").SetParameter("id", Idref).List<hs_D03TSDTK_dt>();
                if (list.Count>0)
                {
                    return list.ToList();
                }
                return null;
            }
            catch (Exception)
            {
                // Any failure while loading, such as a mapping or connection error, is replaced by
                // this new Exception, and the original is not attached as InnerException.
                throw new Exception("Loi Load danh sach chi tiet Tai san ");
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
        public int Delete_hs_d03dtktsdt(string ID)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // int.Parse throws a FormatException for text that is not a whole number, such as
                // "12a", before any delete is sent; the finally still disposes the session.
                int result = mySession.CreateQuery("delete from hs_D03TSDTK_dt where ID = :id").
                SetParameter("id", int.Parse(ID)).ExecuteUpdate();
                CommitChanges();
                // Clear detaches whatever the session holds instead of flushing it. The returned
                // result is the number of rows ExecuteUpdate removed, 0 when no row has that ID.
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
        /// <param name="hs"></param>
        public void Add_hs_d03tsdtkdt(hs_D03TSDTK_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Save is called on the session opened here rather than through the inherited
                // CreateNew; the identifier is assigned as the mapping dictates.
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
        /// <param name="hs"></param>
        public void Update_hs_d03tsdtkdt(hs_D03TSDTK_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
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
        /// <param name="idref"></param>
        public void DeleteAll(int idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Removes every row for idref, across all doituong values, in one bulk statement;
                // the deleted count in result is not returned.
                int result = mySession.CreateQuery("delete from hs_D03TSDTK_dt where IdRef = :idref").
                SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// </summary>
        /// <param name="listId"></param>
        public bool  Delete(IEnumerable<int> listId)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Each value is matched against the row's ID.
                foreach (int id in listId)
                {
                    // Any id from 1 to 15 stops the loop and returns false. Deletes already run
                    // for earlier ids are not followed by CommitChanges. For example, with ids
                    // {20, 5}, row 20 is deleted and then false is returned.
                    if ((id >= 1) && (id <= 15))
                        return false;

                    // Each id gets its own bulk delete on the row ID; an id that matches no row is
                    // passed over without error.
                    IQuery query = mySession.CreateQuery("delete from hs_D03TSDTK_dt where ID = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                // CommitChanges runs once after the whole loop, not per id. An empty listId skips
                // the loop, still commits, and returns true.
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            return true;
        }
        #endregion
    }
}
