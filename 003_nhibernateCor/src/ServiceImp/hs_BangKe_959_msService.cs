/*
 * Manages hs_BangKe_959_ms rows looked up and deleted by IdRef through NHibernate, on top of a
 * base service. Each method opens a session from NHibernateSession.SessionFactory into mySession
 * and disposes it at the end. The writing methods run their change, call the base CommitChanges
 * and then Flush that session. Delete_BangKe_959 and DeleteAll run the same HQL delete.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using System.Collections.Generic;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    ///  SERVICE Bảng kê xuất
    /// </summary>
    public class hs_BangKe_959_msService : nhibernateDa.BaseService<hs_BangKe_959_ms, int>, Ihs_BangKe_959_msService
    {
        /// <summary>
        /// Reassigned by every method, so it only points at the session of the latest call.
        /// </summary>
        private ISession mySession;
        /// <summary>
        /// Class constructor
        /// </summary>
        public hs_BangKe_959_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        ///  Hàm lấy toàn bộ bảng kê
        /// </summary>
        public IList<hs_BangKe_959_ms> GetAll_BangKe_959_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns every row with the given IdRef, or an empty list; the list is filled
                // before the session is disposed.
                var re = mySession.CreateQuery("from hs_BangKe_959_ms hs where hs.IdRef=:idref").SetParameter<int>("idref", Idref).List<hs_BangKe_959_ms>();
                return re;
            }
        }
        /// <summary>
        ///  Hàm thêm bảng kê
        /// </summary>
        public void Add_BangKe_959(hs_BangKe_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The entity is stored through the base class CreateNew rather than through
                // mySession, which is only flushed afterwards.
                hs_BangKe_959_ms re = this.CreateNew(hs);
                this.CommitChanges();
                mySession.Flush();               
            }
        }
        /// <summary>
        ///  Hàm update bảng kê
        /// </summary>
        public void Update_BangKe_959(hs_BangKe_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);

                this.CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        ///  Hàm delete Bảng kê hải quan
        /// </summary>
        public void Delete_BangKe_959(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Every row with this IdRef is deleted at once; the count is not returned, so
                // callers cannot tell whether anything matched.
                int re = mySession.CreateQuery("delete from hs_BangKe_959_ms hs where hs.IdRef=:idref").SetParameter<int>("idref", Idref).ExecuteUpdate();

                this.CommitChanges();
                mySession.Flush();
            }
        }

        public hs_BangKe_959_ms Get(string idRef)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var lst = mySession.CreateQuery("from hs_BangKe_959_ms hs where hs.IdRef=:indexRef")
                   .SetParameter<string>("indexRef", idRef).List<hs_BangKe_959_ms>();
                // Only the first match is returned; with no match, a new unsaved instance with
                // default values comes back instead of null, so callers must inspect its fields to
                // detect absence.
                if (lst.Count > 0)
                {
                    return lst[0];
                }
                else
                    return new hs_BangKe_959_ms();
            }
        }

        /// <summary>
        /// Replaces the base Update so the change runs on a session opened here, and hands back the
        /// same instance it received.
        /// </summary>
        public override hs_BangKe_959_ms Update(hs_BangKe_959_ms entity)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(entity);
                this.CommitChanges();
                mySession.Flush();
            }
            return entity;
        }

        public bool DeleteAll(int idRef)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // The method returns true whether or not any row matched.
                mySession.CreateQuery("delete from hs_BangKe_959_ms hs where hs.IdRef=:idRef").SetParameter<int>("idRef", idRef).ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }


   
}
