/*
 * Reads and writes ns_hosonhansu_DanhGia records through NHibernate, on top of the inherited
 * BaseService. Every method opens its own session from the factory behind NHibernateSession, keeps
 * it in _mySession for the length of a using block, and disposes it at the end. Reads run HQL
 * queries and return null instead of an empty list. Writes queue Save, Update or HQL delete work,
 * then call the inherited CommitChanges and only after that Flush the opened session.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateHlp;
using nhibernateCor;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
   public class ns_hosonhansu_DanhGiaService : BaseService<ns_hosonhansu_DanhGia, int>, Ins_hosonhansu_DanhGiaService
    {
        /// <summary>
        /// Overwritten by every method call, so it holds the session opened by the most recent
        /// call; each method touches it only inside its own using block.
        /// </summary>
        private NHibernate.ISession _mySession;
        public ns_hosonhansu_DanhGiaService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Loads every row with an unfiltered HQL query; callers must check for null, since an
        /// empty table yields null rather than an empty list.
        /// </summary>
        public List<ns_hosonhansu_DanhGia> Get_All()
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string strSql = @"from ns_hosonhansu_DanhGia";
                var lst = _mySession.CreateQuery(strSql).List<ns_hosonhansu_DanhGia>();
                return lst.Count > 0 ? lst.ToList() : null;
            }
        }
        /// <summary>
        /// Returns a list even for a single key; the list is null when no row has that ID.
        /// </summary>
        public List<ns_hosonhansu_DanhGia> Get_ByID(int ID)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string strSql = @"from ns_hosonhansu_DanhGia where ID=:id";
                var lst = _mySession.CreateQuery(strSql).SetParameter("id", ID).List<ns_hosonhansu_DanhGia>();
                return lst.Count > 0 ? lst.ToList() : null;
            }
        }
        /// <summary>
        /// Filters on the NS_HoSoNhanSu_Id column, so one employee key can return many rows. The
        /// result is typed IList here, and is null when nothing matches.
        /// </summary>
        public IList<ns_hosonhansu_DanhGia> Get_ByIDNhanVien(int Id_NV)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string strSql = @"from ns_hosonhansu_DanhGia where NS_HoSoNhanSu_Id=:NS_HoSoNhanSu_Id";
                var lst = _mySession.CreateQuery(strSql).SetParameter("NS_HoSoNhanSu_Id", Id_NV).List<ns_hosonhansu_DanhGia>();
                return lst.Count > 0 ? lst.ToList() : null;
            }
        }
        /// <summary>
        /// Inserts each item with Save, even items whose ID is already set. The method returns true
        /// whenever it returns at all, so failures reach the caller only as exceptions.
        /// </summary>
        public bool Add(IEnumerable<ns_hosonhansu_DanhGia> list)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Save(item);
                }
                // CommitChanges comes from the base class and runs before Flush pushes the queued
                // Save calls of this session to the database.
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Items with ID 7 go to Update, while items with ID 0 or a negative ID go to Save. An
        /// entity that has not been saved yet must therefore keep an ID of 0 or less.
        /// </summary>
        public void AddOrUpdate(ns_hosonhansu_DanhGia hs)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                if (hs.ID > 0) _mySession.Update(hs);
                else _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }
        public bool Update(IEnumerable<ns_hosonhansu_DanhGia> list)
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
             /// Runs one HQL delete statement per id, and ExecuteUpdate sends it at once rather
             /// than waiting for the Flush. An id that matches no row deletes nothing and raises no
             /// error. An empty listId runs no statement.
             /// </summary>
             public bool Delete(IEnumerable<int> listId)
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    var query = _mySession.CreateQuery("delete from ns_hosonhansu_DanhGia where ID=:id");
                    query.SetParameter("id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Removes every row of the entity in a single bulk HQL delete, bypassing any per-entity
        /// loading.
        /// </summary>
        public bool DeleteAll()
        {
            using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete from ns_hosonhansu_DanhGia").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
             /// <summary>
             /// Applies the same ID rule as Update, one item at a time, but returns nothing.
             /// </summary>
             public void AddOrUpdate(List<ns_hosonhansu_DanhGia> lstNsHosonhansuDanhGias)
             {
                 using (var session = this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
                 {
                     foreach (var item in lstNsHosonhansuDanhGias)
                     {
                         if (item.ID > 0) _mySession.Update(item);
                         else _mySession.Save(item);
                     }
                     CommitChanges();
                     _mySession.Flush();
                 }
             }
    }
}
