/*
 * Reads benhvien rows with NHibernate HQL and adds new ones through the base service. Each read
 * opens its own session from the base session's factory, queries inside a using block and closes
 * the session on return, leaving out rows whose Isdelete is 1.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Xml.Serialization;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class benhvienService : BaseService<benhvien, int>, IbenhvienService
    {
        /// <summary>
        /// Each method reassigns this field in its using statement, so it points only to the latest
        /// call's session, which is disposed when that call ends.
        /// </summary>
        private ISession mySession;
        public benhvienService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }

        public IList<benhvien> Get_All()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Under SQL comparison rules a null Isdelete also fails != 1, so only rows with a
                // non-null flag other than 1 are returned.
                var result = mySession.CreateQuery("from benhvien c where c.Isdelete != 1" )
                                      .List<benhvien>();
                return  result.ToList();
            }
        }

        public benhvien layTatCaBenhVien_TheoID(string ID)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("from benhvien where Isdelete != 1 and ID =:ID")
                                      .SetParameter<string>("ID", ID)
                                      .List<benhvien>();
                // The first match is returned; when no row matches, the caller gets null.
                if (result.Count > 0)
                {
                    return result[0];
                }
                return null;
            }
        }

        public benhvien AddBenhVien(benhvien bv)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var bangcap = CreateNew(bv);
                CommitChanges();
                return bangcap;
            }
        }

        public IList<benhvien> getHospitalByCityId(int cityId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("from benhvien where Isdelete != 1 and ThanhPhoId =:TinhID")
                                      .SetParameter<int>("TinhID", cityId)
                                      .List<benhvien>();
                return result;
            }


        }
    }
}
