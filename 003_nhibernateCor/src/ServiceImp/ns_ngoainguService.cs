/*
 * Reads and writes ns_ngoaingu rows through NHibernate. Each method opens its own session from
 * NHibernateSession.SessionFactory into the shared _mySession field and disposes it before
 * returning. Reads give null rather than an empty list when nothing matches. Writes call the
 * inherited CommitChanges, then flush, and return true unless an exception escapes.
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
    public class ns_ngoainguService : BaseService<ns_ngoaingu,
        System.Int32>, Ins_ngoainguService
    {
        /// <summary>
        /// Reassigned by every method and disposed when its using block ends, so after a call it
        /// refers to a closed session.
        /// </summary>
        private ISession _mySession;

        public ns_ngoainguService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Returns all rows ordered by ViTri, or null when the table is empty, so callers must test
        /// for null before iterating.
        /// </summary>
        public IList<ns_ngoaingu> Get_All()
        {

            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_ngoaingu order by ViTri").List<ns_ngoaingu>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }
        /// <summary>
        /// Filters on ID but still answers with a list, or null when no row has that ID.
        /// </summary>
        public List<ns_ngoaingu> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_ngoaingu where ID=:pID order by ViTri")
                    .SetParameter("pID", ID)
                    .List<ns_ngoaingu>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }

        /// <summary>
        /// Items without a Ma get a code from the current time to the millisecond. FFF drops
        /// trailing zeros, so 09 seconds and 120 ms end the code in 0912, and 0 ms leaves the
        /// fraction out entirely.
        /// </summary>
        public bool Add(IEnumerable<ns_ngoaingu> list)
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

        public bool Update(IEnumerable<ns_ngoaingu> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // An ID of 0 marks an item that was never saved, so it is inserted instead of
                    // updated.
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
                    // Each ID runs its own HQL bulk delete, which goes straight to the database
                    // without passing through entities loaded in the session.
                    IQuery thisQuery = _mySession.CreateQuery("delete ns_ngoaingu where ID = :id");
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
                string hqlDelete = "DELETE from ns_ngoaingu";

                _mySession.CreateQuery(hqlDelete)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
