/*
 * Reads and writes ns_hosonhansu_NghiOm records through NHibernate. Lookups and deletes use HQL,
 * and the department filter uses a join done in memory. Each method opens its own session from
 * NHibernateSession.SessionFactory inside a using block, and the writes call the inherited
 * CommitChanges and then Flush. Get_ByDSTaiNanLD also loads the full employee list from the
 * Ins_hosonhansuService resolved through IoC. The HQL lookups return null, not an empty list, when
 * nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Cfg;
using nhibernateHlp;
namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_NghiOmService : BaseService<ns_hosonhansu_NghiOm, int>, Ins_hosonhansu_NghiOmService
    {
        /// <summary>
        /// Each method reassigns this field in its using statement, so after a call it refers to a
        /// disposed session.
        /// </summary>
        private ISession _mySession;

        public ns_hosonhansu_NghiOmService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
            
        }
      
        public List<ns_hosonhansu_NghiOm> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_NghiOm
                            ").List<ns_hosonhansu_NghiOm>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // Returns null, not an empty list, when the table is empty. The salary service's
                // Get_All returns an empty list instead.
                return null;
            }
        }
        public List<ns_hosonhansu_NghiOm> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_NghiOm as p Where p.ID = :id
                            ").SetParameter("id", ID)
                    .List<ns_hosonhansu_NghiOm>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }
        public List<ns_hosonhansu_NghiOm> Get_ByIDNhanVien(int Id_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Filters on IDNhanVien and applies no ordering.
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_NghiOm as p Where p.IDNhanVien = :id
                            ").SetParameter("id", Id_NV)
                    .List<ns_hosonhansu_NghiOm>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_NghiOm> Get_ByDSTaiNanLD(List<string> maPhong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // Each code in maPhong is parsed with int.Parse, so a non-numeric entry throws
                // FormatException. An employee is kept when its PhongBanId equals any parsed code.
                // Example: maPhong ["2","5"] keeps employees in departments 2 and 5.
                var _lstNhanVien = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>().Get_All().Where(c => maPhong.Any(d => int.Parse(d) == c.PhongBanId)).ToList();
                // Query, inherited from BaseService, is loaded in full and inner-joined in memory
                // by matching a record's IDNhanVien to an employee's Ma. Records whose employee is
                // not in the kept departments are dropped. When nothing matches, the result is an
                // empty list, not null.
                return Query.ToList().Join(_lstNhanVien, b => b.IDNhanVien, k => k.Ma, (b, k) => b).ToList();
            }
        }
        public bool Add(IEnumerable<ns_hosonhansu_NghiOm> list)
        {

             using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_NghiOm hs in list)
                {
                    // Every item is saved as a new row, whatever its ID.
                    _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public void AddOrUpdate(ns_hosonhansu_NghiOm hs)
        {
             using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if(hs.ID > 0)_mySession.Update(hs);else _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// List form of the single-item rule: each item with a positive ID is updated and every
        /// other item is saved. One CommitChanges and one Flush then cover the whole batch.
        /// </summary>
        public void AddOrUpdate(List<ns_hosonhansu_NghiOm> hs)
        {
             using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_NghiOm nsNghiOm in hs)
                {
                    if (nsNghiOm.ID > 0) _mySession.Update(nsNghiOm);
                else _mySession.Save(nsNghiOm);
                }
                
                CommitChanges();
                _mySession.Flush();
            }
        }

        public bool Update(IEnumerable<ns_hosonhansu_NghiOm> list)
        {

            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_NghiOm hs in list)
                {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(List<int> Id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var nghiOmId in Id)
                {
                    IQuery TsMasterQueryDelete =
                    _mySession.CreateQuery(
                        @"Delete ns_hosonhansu_NghiOm as p where p.ID= :ID");
                    TsMasterQueryDelete.SetParameter("ID", nghiOmId);
                    TsMasterQueryDelete.ExecuteUpdate();
                    // CommitChanges and Flush run once per ID inside the loop, not once after it.
                    // An empty list runs neither and still returns true.
                    CommitChanges();
                    _mySession.Flush();
                }
               
            }
            return true;
        }
        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // With no where clause, every ns_hosonhansu_NghiOm row is removed.
                _mySession.CreateQuery(@"Delete ns_hosonhansu_NghiOm as p ")
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
