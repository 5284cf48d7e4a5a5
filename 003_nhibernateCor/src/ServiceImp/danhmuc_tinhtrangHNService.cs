/*
 * Maintains the danhmuc_tinhtrangHN table through NHibernate, with integer IDs. Every method opens
 * a separate session from the base class's session factory. Write methods queue or run their
 * changes on that session, call the base class's CommitChanges, and then flush the local session.
 * They report true whenever no exception escapes.
 */
using NHibernate;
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
    /// Lớp thực hiện danhmuc_tinhtrangHNService
    /// </summary>
    public class danhmuc_tinhtrangHNService : BaseService<danhmuc_tinhtrangHN, int>,Idanhmuc_tinhtrangHNService
    {
        /// <summary>
        /// Each method's using block reassigns this field and disposes that session on exit, so
        /// between calls it holds no usable session.
        /// </summary>
        private ISession _mySession;
        public danhmuc_tinhtrangHNService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Get_All
        /// </summary>
        /// <returns></returns>
        public IList<danhmuc_tinhtrangHN> Get_All()
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Rows are ordered by tentinhtrang; an empty table returns null rather than an
                // empty list.
                var list = _mySession.CreateQuery("from danhmuc_tinhtrangHN order by tentinhtrang").List<danhmuc_tinhtrangHN>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// Add
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Add(IEnumerable<danhmuc_tinhtrangHN> list)
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Save is called for every item whatever its ID, so each one is treated as a
                    // new row.
                    _mySession.Save(item);
                }
                this.CommitChanges();
                // Flush writes the queued saves to the database before the session is disposed.
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Update(IEnumerable<danhmuc_tinhtrangHN> list)
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // ID 0 marks a new row, which is saved; any other ID, including a negative
                    // one, is updated. For example, ID 5 is updated and ID 0 is inserted.
                    if (item.ID != 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="listId"></param>
        /// <returns></returns>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    var query = _mySession.CreateQuery("Delete from danhmuc_tinhtrangHN where ID =:Id");
                    // SetInt32 binds the int ID. Each ID issues its own delete, and an ID with no
                    // row deletes nothing.
                    query.SetInt32("Id", item);
                    query.ExecuteUpdate();
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// DeleteAll
        /// </summary>
        /// <returns></returns>
        public bool DeleteAll()
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // One unconditional bulk delete clears the whole table.
                _mySession.CreateQuery("delete from danhmuc_tinhtrangHN").ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
