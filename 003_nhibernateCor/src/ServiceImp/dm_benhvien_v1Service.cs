/*
 * Looks up dm_benhvien_v1 rows through the base class's LINQ Query by ma_bv and ma_tinh, and
 * replaces the whole table from a list. The lookups only read. InsertDB opens its own stateless
 * session, wipes and refills the table in one transaction, and returns false on any failure.
 */
using NHibernate;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Cfg;
using NHibernate.Linq;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class dm_benhvien_v1Service : BaseService<dm_benhvien_v1, int>, Idm_benhvien_v1Service
    {
        ISession mySession;
        public dm_benhvien_v1Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public IList<dm_benhvien_v1> Get_All()
        {
            return Query.ToList();
        }
        public dm_benhvien_v1 Get_dm_Benhvien_ID(string ma_bv)
        {
            // Returns the first row whose ma_bv matches, or null when none does. ma_tinh is not
            // checked here, so if the same ma_bv appears under different ma_tinh values, the
            // result is whichever row the database returns first.
            return Query.Where(u => u.ma_bv == ma_bv).FirstOrDefault();
        }

        public List<dm_benhvien_v1> Get_dm_benhvien_ma_tinh(string ma_tinh)
        {
            return Query.Where(u => u.ma_tinh == ma_tinh).ToList();
        }
        public IList<string> GetNameByID(string matinh, string ma_bv)
        {
            // Projects only ten_bv, so the result is a list of names. It is empty when no row
            // matches both codes, and it can hold several names if several rows match.
            return Query.Where(u => u.ma_tinh == matinh && u.ma_bv == ma_bv).Select(u => u.ten_bv).ToList();
        }
        public bool InsertDB(List<dm_benhvien_v1> listbenhvien)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // The delete runs inside the transaction, so it is undone by the
                    // rollback below.
                    session.BeginTransaction();
                    string sqlQuery = "delete dm_benhvien_v1";
                    IQuery query = session.CreateQuery(sqlQuery);
                    query.ExecuteUpdate();
                    foreach (var item in listbenhvien)
                    {
                        session.Insert(item);
                    }
                    session.Transaction.Commit();
                    return true;

                }
                catch (Exception )
                {
                    // Delete and insert failures are rolled back; if the transaction could not
                    // begin, there is nothing to roll back.
                    if (session.Transaction != null && session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
