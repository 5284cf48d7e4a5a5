/*
 * Finds danhmuc_khoidonvi rows by Ma or lists them all. HQL lookups run on a new session from the
 * shared factory, kept in mySession. GetKhoiDonViByMaCoQuanBHXH uses the inherited Query with LINQ
 * instead of opening a session.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;
using nhibernateCor.IService;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class danhmuc_khoidonviService : nhibernateDa.BaseService<danhmuc_khoidonvi, int>, Idanhmuc_khoidonviService
    {
        /// <summary>
        /// Both layKhoiDonVi_TheoMa and Get_All assign the session they open here, so it refers to
        /// the last one opened.
        /// </summary>
        private ISession mySession = null;
        public danhmuc_khoidonviService(string sessionFactoryConfigPath) :
            base(sessionFactoryConfigPath)
        { }

        /// <summary>
        /// Looks up by Ma; returns the first match, or null for a null, empty or unknown code.
        /// </summary>
        public danhmuc_khoidonvi layKhoiDonVi_TheoMa(string Ma)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(Ma))
                {
                    var listRecords = session.CreateQuery("from danhmuc_khoidonvi p where p.Ma=:ma_so")
                        .SetParameter("ma_so", Ma).List<danhmuc_khoidonvi>();
                    if (listRecords.Count > 0)
                    {
                        return listRecords[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike GetKhoiDonViByMaCoQuanBHXH, this returns null rather than an empty list when the
        /// table has no rows, so callers must check for null before using the result.
        /// </summary>
        public System.Collections.Generic.List<danhmuc_khoidonvi> Get_All()
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = session.CreateQuery("from danhmuc_khoidonvi p ").List<danhmuc_khoidonvi>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }
        /// <summary>The zone rows of the insurance agency maCoQuanBHXH.</summary>
        public System.Collections.Generic.List<danhmuc_khoidonvi> GetKhoiDonViByMaCoQuanBHXH(string maCoQuanBHXH)
        {
            // Compares each row's own Ma with maCoQuanBHXH, so only rows whose code equals the
            // given code match; no match gives an empty list.
            return Query.Where(x => x.Ma == maCoQuanBHXH).ToList();
        }
    }
}
