/*
 * Reads and replaces the danhmuc_cqquanlyBHXH authority list, opening a separate session from the
 * shared factory in each method. The lookups filter by city code or by Ma. GetKinhGuiByCongTyID
 * resolves another service from the IoC container to find a company's managing authority, then
 * builds a salutation line from that authority's name. InsertDB replaces the whole table with a
 * given list inside one stateless-session transaction.
 */
using System;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class danhmuc_cqquanlyBHXHService : nhibernateDa.BaseService<danhmuc_cqquanlyBHXH, int>, Idanhmuc_cqquanlyBHXHService
    {
        private ISession mySession = null;
        public danhmuc_cqquanlyBHXHService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Lists the authorities under one city code, matched on ThanhPhoId; no match
        /// yields an empty list.
        /// </summary>
        public System.Collections.Generic.IList<danhmuc_cqquanlyBHXH> GetQuanLyBHXHByThanhPho(string thanhPhoId)
        {
            using (ISession session = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = session.CreateQuery("from danhmuc_cqquanlyBHXH p where p.ThanhPhoId=:thanhPhoId")
                    .SetParameter("thanhPhoId", thanhPhoId)
                    .List<danhmuc_cqquanlyBHXH>();
                return list.ToList();
            }
        }

        /// <summary>
        /// Returns "Kính gửi: " followed by ten_co_quan_bhxh of the authority that
        /// GetCQQLByCongTyId finds for CongTyId, or an empty string when it finds none; an
        /// authority named "A" gives "Kính gửi: A".
        /// </summary>
        public string GetKinhGuiByCongTyID(string CongTyId)
        {
            //lay can cu quan BHXH quan ly
              var congty = nhibernateHlp.IoC.Resolve<IttgdBHXHService>();
              var ttctCoQuanql = congty.GetCQQLByCongTyId(CongTyId);
           
              if (ttctCoQuanql != null)
              {
                  return "Kính gửi: " + ttctCoQuanql.ten_co_quan_bhxh;
              }
              return "";
        }

        /// <summary>
        /// Looks up an authority by Ma; returns the first match, or null for a null, empty or
        /// unknown code.
        /// </summary>
        public danhmuc_cqquanlyBHXH laycoquanBHXH_TheoMa(string ma)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(ma))
                {
                    var listRecords = session.CreateQuery("from danhmuc_cqquanlyBHXH p where p.Ma=:ma_so")
                        .SetParameter("ma_so", ma).List<danhmuc_cqquanlyBHXH>();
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
        /// Deletes every row, then inserts each item of listdm_cqql, all in one transaction, and
        /// returns true once it commits. Any exception, including a null list failing in the
        /// foreach, rolls back the delete if the transaction is still active and returns false. An
        /// empty list commits an empty table.
        /// </summary>
        public bool InsertDB(System.Collections.Generic.List<Domain.danhmuc_cqquanlyBHXH> listdm_cqql)
        {
            // A stateless session sends each Insert to the database directly, with no first-level
            // cache or dirty checking.
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    string strSQL = "delete from danhmuc_cqquanlyBHXH";
                    var query = session.CreateQuery(strSQL);
                    query.ExecuteUpdate();
                    foreach (var item in listdm_cqql)
                    {
                        session.Insert(item);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    if (session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
