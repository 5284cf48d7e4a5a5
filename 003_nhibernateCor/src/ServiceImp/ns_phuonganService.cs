/*
 * Reads and writes ns_phuongan rows through NHibernate. Each method opens a session from
 * NHibernateSession.SessionFactory into the shared _mySession field, which every call reassigns
 * and disposes. Lookups give null for no match. Writes finish with the inherited CommitChanges and
 * a flush, and report true whenever no exception is thrown.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Type;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class ns_phuonganService : BaseService<ns_phuongan,
        System.Int32>, Ins_phuonganService
    {
        /// <summary>
        /// Holds only the session of the call in progress; it is closed when that call's using
        /// block ends.
        /// </summary>
        private ISession _mySession;

        public ns_phuonganService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Rows come back sorted by ViTri; an empty table yields null, not an empty list.
        /// </summary>
        public IList<ns_phuongan> Get_All()
        {

            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phuongan order by ViTri").List<ns_phuongan>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }
        /// <summary>
        /// Keyed lookup returned as a list; null means no row has this ID.
        /// </summary>
        public List<ns_phuongan> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phuongan where ID=:pID order by ViTri")
                    .SetParameter("pID", ID)
                    .List<ns_phuongan>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }

        /// <summary>
        /// A missing Ma is filled with a millisecond timestamp whose FFF part omits trailing zeros,
        /// so 45 seconds and 300 ms end in 453, and 0 ms ends in just the seconds.
        /// </summary>
        public bool Add(IEnumerable<ns_phuongan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    if (string.IsNullOrEmpty(item.Ma))
                        item.Ma = DateTime.Now.ToString("yyyyMMddHHmmssFFF").ToString();
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }


            return true;
        }

        public bool Update(IEnumerable<ns_phuongan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Zero ID means the item is new and goes through Save; any other ID is updated
                    // in place.
                    if (item.ID != 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);

                }

                CommitChanges();
                _mySession.Flush();
            }


            return true;
        }

        public bool Delete(IEnumerable<System.Int32> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    // One bulk HQL delete per ID, executed directly against the database rather
                    // than through entities loaded in the session.
                    IQuery thisQuery = _mySession.CreateQuery("delete ns_phuongan where ID = :id");
                    thisQuery.SetInt32("id", id);
                    thisQuery.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string hqlDelete = "DELETE from ns_phuongan";

                _mySession.CreateQuery(hqlDelete)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
