/*
 * Looks up and saves thanhpho records through NHibernate. Lookups by ID, name or code each open
 * their own session from the shared NHibernateSession factory. They return null for an empty
 * argument or no match, and the first row when several match. Listing and creating go through
 * BaseService's GetAll, CreateNew and CommitChanges. Updating an existing record goes through a
 * locally opened session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class thanhphoService : BaseService<thanhpho, int>, IthanhphoService
    {
        /// <summary>
        /// Reassigned by every session-based method here and disposed when that method's using
        /// block ends.
        /// </summary>
        private ISession mySession;
        public thanhphoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }
        public IList<thanhpho> layTatCaThanhPho()
        {
            // Sorts by Ten after GetAll returns, so the caller gets the cities in name order.
            var iList = GetAll().OrderBy(k => k.Ten).ToList();
            return iList;
        }

        public thanhpho layThanhpho_TheoID(String ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!String.IsNullOrEmpty(ID))
                {
                    // The string argument is bound as the ID parameter, and an empty string
                    // returns null before any query.
                    var query = mySession.CreateQuery("from thanhpho where ID =:ID").SetParameter("ID", ID.ToString());
                    IList<thanhpho> iList = query.List<thanhpho>();
                    if (iList.Count > 0)
                    {
                        return iList[0];
                    }
                }
                return null;
            }
        }

        public thanhpho layMaThanhpho_TheoTen(String TenTP)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!String.IsNullOrEmpty(TenTP))
                {
                    // Exact match on Ten; duplicates yield whichever row the database returns
                    // first.
                    var query = mySession.CreateQuery("from thanhpho where Ten =:Ten").SetParameter("Ten", TenTP);
                    IList<thanhpho> iList = query.List<thanhpho>();
                    if (iList.Count > 0)
                    {
                        return iList[0];
                    }
                }
                return null;
            }
        }

        public thanhpho layMaThanhpho_TheoMa(String Ma)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!String.IsNullOrEmpty(Ma))
                {
                    var query = mySession.CreateQuery("from thanhpho where Ma =:Ma").SetParameter("Ma", Ma);
                    IList<thanhpho> iList = query.List<thanhpho>();
                    if (iList.Count > 0)
                    {
                        return iList[0];
                    }
                }
                return null;
            }
        }

        public thanhpho AddThanhPho(thanhpho ttct)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ID 0 marks an unsaved record and selects the create path; any other ID is
                // treated as an existing row to update.
                if (ttct.ID == 0)
                {
                    var ob = CreateNew(ttct);
                    CommitChanges();
                }
                else
                {
                    mySession.Update(ttct);
                    CommitChanges();
                    // The Update queued on the local session is sent to the database by this
                    // Flush, which runs after CommitChanges.
                    mySession.Flush();
                }
                // Both branches return the passed object itself, so after a create its ID is
                // whatever CreateNew set on it.
                return ttct;
            }
        }
    }
}
