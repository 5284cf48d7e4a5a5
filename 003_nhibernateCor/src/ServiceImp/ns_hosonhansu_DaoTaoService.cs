/*
 * Serves ns_hosonhansu_DaoTao records with the same session-per-call pattern as the other
 * human-resources services. A fresh NHibernate session, opened from the base class's factory, is
 * stored in _mySession and disposed when each method ends. Queries return null when no rows match.
 * Every write path ends with CommitChanges and then Flush, in that order.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateHlp;
using nhibernateCor;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Criterion;
using nhibernateDa;
using nhibernateCor.IService;
namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_DaoTaoService : BaseService<ns_hosonhansu_DaoTao, int>, Ins_hosonhansu_DaoTaoService
    {
        /// <summary>
        /// Holds the session of the latest call only; once a method's using block ends, the session
        /// it points to is already disposed.
        /// </summary>
        private NHibernate.ISession _mySession;
        public ns_hosonhansu_DaoTaoService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// An empty result becomes null, so an empty table and a populated one must be told apart
        /// by a null check.
        /// </summary>
        public List<ns_hosonhansu_DaoTao> Get_All()
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string strSql = @"from ns_hosonhansu_DaoTao";
                var lst = _mySession.CreateQuery(strSql).List<ns_hosonhansu_DaoTao>();
                return lst.Count > 0 ? lst.ToList() : null;
            }
        }
        /// <summary>
        /// Wraps the lookup by primary key in a list, which is null when the ID is not found.
        /// </summary>
        public List<ns_hosonhansu_DaoTao> Get_ByID(int ID)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string strSql = @"from ns_hosonhansu_DaoTao where ID=:id";
                var lst = _mySession.CreateQuery(strSql).SetParameter("id", ID).List<ns_hosonhansu_DaoTao>();
                return lst.Count > 0 ? lst.ToList() : null;
            }
        }
        /// <summary>
        /// Matches on the NS_HoSoNhanSu_Id column and returns a List, unlike the IList signature in
        /// the evaluation service. The result is null when the employee has no rows.
        /// </summary>
        public  List<ns_hosonhansu_DaoTao> Get_ByIDNhanVien(int Id_NV)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string strSql = @"from ns_hosonhansu_DaoTao where NS_HoSoNhanSu_Id=:NS_HoSoNhanSu_Id";
                var lst = _mySession.CreateQuery(strSql).SetParameter("NS_HoSoNhanSu_Id", Id_NV).List<ns_hosonhansu_DaoTao>();
                return lst.Count > 0 ? lst.ToList() : null;
            }
        }
        /// <summary>
        /// Calls Save for every element regardless of its ID, so passing an already stored entity
        /// goes down the insert path.
        /// </summary>
        public bool Add(IEnumerable<ns_hosonhansu_DaoTao> list)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Save(item);
                }
                // The inherited CommitChanges is called first, then Flush writes this session's
                // pending inserts.
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// An ID above zero selects Update, and zero or below selects Save. For example, an ID of 0
        /// inserts a new row, while an ID of 12 updates the existing one.
        /// </summary>
        public void AddOrUpdate(ns_hosonhansu_DaoTao hs)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                if (hs.ID > 0) _mySession.Update(hs);
                else _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Same per-item ID rule as the single-entity overload, applied across the whole list
        /// within one session.
        /// </summary>
        public void AddOrUpdate(List<ns_hosonhansu_DaoTao> lstNsHosonhansuDaoTaos)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in lstNsHosonhansuDaoTaos)
                {
                    if (item.ID > 0) _mySession.Update(item);
                    else _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Identical to the list AddOrUpdate except that it returns true, which it does on every
        /// normal exit.
        /// </summary>
        public bool Update(IEnumerable<ns_hosonhansu_DaoTao> list)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    if (item.ID > 0) _mySession.Update(item);
                    else _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Each id gets its own executed HQL delete, immediately and not deferred to Flush. Missing
        /// ids are silently skipped, because a delete that matches zero rows is not an error.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    var query = _mySession.CreateQuery("delete from ns_hosonhansu_DaoTao where ID=:id");
                    query.SetParameter("id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// One bulk HQL delete clears the whole entity table.
        /// </summary>
        public bool DeleteAll()
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete from ns_hosonhansu_DaoTao").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
