/*
 * Reads, adds, updates and deletes hs_BangKe_959_dt rows through NHibernate, on top of a base
 * service that supplies GetAll, CommitChanges and the session factory. Each method except
 * GetAll_hs_Bangke_959_dt opens its own session into mySession and disposes it when it returns.
 * Writes keep one order: queue or run the change on that session, call CommitChanges, then Flush.
 * HQL deletes run at once and give a row count, while Save and Update reach the database only at
 * Flush.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    ///  SERVICE Bảng kê xuất
    /// </summary>
    public class hs_BangKe_959_dtService : nhibernateDa.BaseService<hs_BangKe_959_dt, int>, Ihs_BangKe_959_dtService
    {
        /// <summary>
        /// Every method reassigns this field, so it only refers to the session of the latest call,
        /// which the using block has already disposed.
        /// </summary>
        private ISession mySession;
        /// <summary>
        /// Class constructor
        /// </summary>
        public hs_BangKe_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        ///  Hàm lấy toàn bộ bảng kê
        /// </summary>
        public IList<hs_BangKe_959_dt> GetAll_hs_Bangke_959_dt()
        {
            var re = GetAll();
            return re;
        }
        /// <summary>
        ///  Lấy toàn bộ Bảng kê query bằng Idref
        /// </summary>
        public IList<hs_BangKe_959_dt> GetAll_hs_Bangke_959_dt_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // List runs the query while the session is open, so the returned entities remain
                // usable in memory after disposal; no match gives an empty list.
                var re = mySession.CreateQuery("from hs_BangKe_959_dt hs where hs.IdRef=:idref").SetParameter<int>("idref", idref).List<hs_BangKe_959_dt>();
                return re;
            }
        }
        /// <summary>
        ///  Hàm update hồ sơ Bảng kê
        /// </summary>
        public void Update_hs_Bangke_959_dt(hs_BangKe_959_dt hs)
        {
            hs_BangKe_959_dt hs1 = new hs_BangKe_959_dt();
            hs1 = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs1);

                // CommitChanges is a base class method and cannot reach this private session, so
                // the queued Update is sent by the Flush that follows.
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_Bangke_959_dt(hs_BangKe_959_dt hs) 
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public bool Add(IEnumerable<hs_BangKe_959_dt> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each item is queued with Save and all inserts go out together at Flush; an empty
                // list writes nothing and still returns true.
                foreach (hs_BangKe_959_dt _hs in list)
                {
                    mySession.Save(_hs);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_BangKe_959_dt> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_BangKe_959_dt _hs in list)
                {
                    mySession.Update(_hs);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse turns "12" into 12 and throws on null or non-numeric text before the
                // delete runs; ExecuteUpdate then returns the number of rows removed, 0 when none
                // match.
                int re = mySession.CreateQuery("delete from hs_BangKe_959_dt hs where hs.Id=:hsId").SetParameter<int>("hsId", int.Parse(id)).ExecuteUpdate();

                this.CommitChanges();
                mySession.Flush();

                return re;
            }
        }

        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // All rows sharing the IdRef go in one statement: three rows with IdRef 7 make
                // DeleteByIdRef(7) return 3.
                int re = mySession.CreateQuery("delete from hs_BangKe_959_dt hs where hs.IdRef=:idref").SetParameter<int>("idref", idref).ExecuteUpdate();

                this.CommitChanges();
                mySession.Flush();

                return re;
            }
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int id in listId)
                {
                    // One immediate delete runs per id, and its count is discarded, so the method
                    // returns true whatever was removed.
                    IQuery query = mySession.CreateQuery("delete from hs_BangKe_959_dt hs where hs.Id = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

    }


   
}
