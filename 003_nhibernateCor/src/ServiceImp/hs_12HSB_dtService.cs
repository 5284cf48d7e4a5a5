/*
 * Fetches, updates, inserts and deletes hs_12HSB_dt rows with NHibernate, one entity or one
 * reference at a time. Each method opens a session from NHibernateSession.SessionFactory and
 * disposes it before returning. The delete methods return the affected-row count from
 * ExecuteUpdate instead of a bool. HQL and parameter names come from GOZuFrNRq1XKEntOOO.RKjsGMCY9.
 */
using System.Collections.Generic;
using NHibernate;
using nhibernateDa;
using NHibernate.Exceptions;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate.Context;
using System.Data.SqlClient;

using shukHIH51G8MGYO6l6;
using tEmJcLITC8aeWAqhPA;


namespace nhibernateCor.ServiceImp
{
    public class hs_12HSB_dtService : BaseService<hs_12HSB_dt, int>, Ihs_12HSB_dtService 
    {
        /// <summary>
        /// Reassigned by every session-using method. After a call it refers to a disposed session.
        /// </summary>
        private ISession mySession;
        public hs_12HSB_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }

        public IList<hs_12HSB_dt> GetAll_hs_12HSB_dt()
        {
            // Delegates to the inherited GetAll and never touches mySession.
            List<hs_12HSB_dt> hs_12HSB_dts = GetAll();
            return hs_12HSB_dts;
        }

        public IList<hs_12HSB_dt> GetAll_hs_12HSB_dt_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The list is materialized before disposal. Unlike the other services, it is
                // returned even when empty, and the parameter key here is 474.
                IList<hs_12HSB_dt> hs_12HSB_dts = mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23688)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(474), idref).List<hs_12HSB_dt>();

                return hs_12HSB_dts;
            }
        }

        public void Update_hs_12HSB_dt(hs_12HSB_dt hs)
        {
            hs_12HSB_dt cp = new hs_12HSB_dt();
            // cp now refers to the caller's own object, so Update attaches hs itself, not a copy.
            cp = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(cp);
                CommitChanges();
                mySession.Flush();

            }
        }

        public void Add_hs_12HSB_dt(hs_12HSB_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Only Flush follows Save here. This method does not call CommitChanges.
                mySession.Save(hs);
                mySession.Flush();
            }
        }


        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // id must parse as an int: "12" becomes 12. A non-numeric, null or out-of-range
                // string throws before any query runs.
                int count = mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23784)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), int.Parse(id)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();

                // Number of rows the delete statement affected, 0 when nothing matched.
                return count;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Parameter key 2102 binds idref. The count covers every row the statement
                // removed.
                int count = mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23872)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(2102), idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return count;
            }
        }
    }
}
