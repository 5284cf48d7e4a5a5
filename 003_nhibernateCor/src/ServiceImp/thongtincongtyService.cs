/*
 * Reads and writes thongtincongty rows, whose key type is string. Each method opens a new session
 * from NHibernateSession.SessionFactory and stores it in the mySession field for the length of the
 * call. Lookups are by MaSoThue. Updates go through that session, inserts go through the base
 * CreateNew, and both are followed by the base CommitChanges.
 */
namespace nhibernateCor.ServiceImp
{
    using System.Collections.Generic;
    using NHibernate;
    using System.Linq;
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using System.Security.Cryptography;

    public class thongtincongtyService : BaseService<thongtincongty, string>, IthongtincongtyService
    {
        private ISession mySession;
        public thongtincongtyService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns every row whose MaSoThue matches. When nothing matches it returns null, not an
        /// empty list, so callers must check for null before use.
        /// </summary>
        public List<thongtincongty> Get_All(string Masothue)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var lstresult = mySession.CreateQuery("from thongtincongty where MaSoThue = :Masothue").SetParameter("Masothue", Masothue).List<thongtincongty>();
                if (lstresult.Count > 0)
                {
                    return lstresult.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Update attaches ttct to the new session as a persistent object, then CommitChanges and
        /// Flush run. The method returns true whenever nothing throws, so the flag carries no other
        /// outcome.
        /// </summary>
        public bool UpdateDonVi(thongtincongty ttct)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(ttct);
                this.CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// The row is created through the base CreateNew rather than through mySession. Its return
        /// value is handed back after CommitChanges.
        /// </summary>
        public thongtincongty AddDonVi(thongtincongty ttct)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = CreateNew(ttct);
                this.CommitChanges();
                return result;
            }
        }
    }
}
