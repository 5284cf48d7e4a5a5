/*
 * Reads and writes thongtinhoadon rows tied to a company by CongTyId. It follows the same
 * session-per-call pattern as thongtincongtyService, reusing the mySession field on every call.
 * The lookup returns a single record. The add and update methods report success as true.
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

    public class thongtinhoadonService : BaseService<thongtinhoadon, int>, IthongtinhoadonService
    {
        private ISession mySession;
        public thongtinhoadonService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Loops over every match and keeps the last one. The HQL has no order by, so with several
        /// rows the result depends on the order the database returns them. With no match, it
        /// returns a new, empty thongtinhoadon rather than null.
        /// </summary>
        public thongtinhoadon GetHoaDonByCongTyId(string CongTyId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var lstresult = mySession.CreateQuery("from thongtinhoadon where CongTyId = :CongTyId").SetParameter("CongTyId", CongTyId).List<thongtinhoadon>();
                thongtinhoadon hoadon = new thongtinhoadon();
                foreach (var item in lstresult)
                {
                    hoadon = item;
                }
                return hoadon;
            }
        }

        /// <summary>
        /// Update, CommitChanges and Flush run in that order on a fresh session. The method returns
        /// true on any run that does not throw.
        /// </summary>
        public bool UpdateHoaDon(thongtinhoadon tthd)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(tthd);
                this.CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Unlike AddDonVi in thongtincongtyService, this returns true rather than the created
        /// entity, whenever CreateNew and CommitChanges complete without throwing.
        /// </summary>
        public bool AddHoaDon(thongtinhoadon tthd)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = CreateNew(tthd);
                this.CommitChanges();
                return true;
            }
        }
    }
}
