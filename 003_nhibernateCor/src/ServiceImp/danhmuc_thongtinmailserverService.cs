/*
 * Reads and stores the mail server settings kept in danhmuc_thongtinmailserver. Get treats the
 * table as holding a single settings row. AddOrUpdate picks insert or update from the integer ID
 * and returns the ID the row ends up with.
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
    /// Lớp thực hiện danhmuc_thongtinmailserverService
    /// </summary>
    public class danhmuc_thongtinmailserverService : BaseService<danhmuc_thongtinmailserver, int>,Idanhmuc_thongtinmailserverService
    {
        private ISession _mySession;
        public danhmuc_thongtinmailserverService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Get
        /// </summary>
        /// <returns></returns>
        public danhmuc_thongtinmailserver Get()
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery("from danhmuc_thongtinmailserver").List<danhmuc_thongtinmailserver>();
                if (list.Count > 0)
                {
                    return list[0];
                }
                // With no rows, a new empty object is returned; when several rows exist, only the
                // first one the query yields is used.
                return new danhmuc_thongtinmailserver();
            }
        }
        /// <summary>
        /// AddOrUpdate
        /// </summary>
        /// <param name="dm"></param>
        /// <returns></returns>
        public int AddOrUpdate(danhmuc_thongtinmailserver dm)
        {
            int id;

            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // An ID above zero means an existing row, so ID 3 is updated and 3 is returned.
                // Zero or a negative ID goes to Save, whose generated identifier is unboxed to int
                // and returned.
                if (dm.ID > 0)
                {
                    id = dm.ID;
                    _mySession.Update(dm);
                }
                else
                {
                 id= (int)_mySession.Save(dm);
                }

                this.CommitChanges();
                _mySession.Flush();
            }
            return id;

        }
    }
}
