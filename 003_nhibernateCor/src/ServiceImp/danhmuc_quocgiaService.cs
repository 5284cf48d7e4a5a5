/*
 * Maintains the danhmuc_quocgia table through NHibernate, covering inserts, batch saves that
 * choose insert or update per item, deletes by ID or of the whole table, and reads sorted by
 * TenVN. Every method opens its own session from the base class's session factory and disposes it
 * on exit. Write methods make their changes on that session, call the base class's CommitChanges,
 * and then flush the local session. They return true whenever no exception escapes.
 */
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using System.Xml.Serialization;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Lớp thực hiện danhmuc_quocgiaService
    /// </summary>
    public class danhmuc_quocgiaService : BaseService<danhmuc_quocgia, int>, Idanhmuc_quocgiaService
    {
        /// <summary>
        /// Each method's using block reassigns this field, and the session it holds is disposed
        /// when that block ends.
        /// </summary>
        private ISession mySession;
        public danhmuc_quocgiaService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public danhmuc_quocgia AddQuocGia(danhmuc_quocgia bv)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var kq = this.CreateNew(bv);
                this.CommitChanges();
                return kq;
            }
        }

        /// <summary>
        /// Save Or Update
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool SaveOrUpdate(IEnumerable<danhmuc_quocgia> list)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // IDs are strings here. A non-empty ID marks an existing row to update, while
                    // a null or empty ID gets a new 36-character GUID string so that Save inserts
                    // the row under that key.
                    if (item.ID!= "" && item.ID != null)
                        mySession.Update(item);
                    else
                    {
                        item.ID = System.Guid.NewGuid().ToString();
                        mySession.Save(item);
                    }
                }
                this.CommitChanges();
                // Flush pushes this session's queued Update and Save calls to the database;
                // CommitChanges just before it acts on the base class's session.
                mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="listId"></param>
        /// <returns></returns>
        public bool Delete(IEnumerable<string> listId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    // One HQL delete runs per ID; an ID that matches no row removes nothing and
                    // raises no error.
                    var query = mySession.CreateQuery("Delete from danhmuc_quocgia where ID =:Id");
                    query.SetParameter("Id", item);
                    query.ExecuteUpdate();
                }
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// DeleteAll
        /// </summary>
        /// <returns></returns>
        public bool DeleteAll()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // A bulk HQL delete with no condition removes every danhmuc_quocgia row in one
                // statement.
                mySession.CreateQuery("delete from danhmuc_quocgia").ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// lấy tất cả quốc gia
        /// </summary>
        /// <returns></returns>
        public IList<danhmuc_quocgia> layTatCaQuocGia()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var list = mySession.CreateQuery("from danhmuc_quocgia order by TenVN ASC").List<danhmuc_quocgia>();
                return list.ToList();
            }
        }
        /// <summary>
        /// lấy tất cả quốc gia theo ID
        /// </summary>
        /// <param name="ID">ID quoc gia</param>
        /// <returns></returns>
        public danhmuc_quocgia layTatCaQuocGia_TheoID(string ID)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(ID))
                {
                    var list = mySession.CreateQuery("from danhmuc_quocgia where ID = :Id order by TenVN ASC").SetParameter("Id", ID).List<danhmuc_quocgia>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                // Unlike the nganh and nghe lookups, an empty ID or no match returns null here.
                return null;
            }
        }
    }
}
