/*
 * Handles persistence for hs_BanCamKetThuTheBHYT_ms header records: lookup by IdRef as a list or
 * as a single record, creation through the base CreateNew, updates, and deletes by ID or by IdRef.
 * Each method opens its own NHibernate session in a using block. The writing methods call the base
 * CommitChanges and flush that session before it is disposed.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_BanCamKetThuTheBHYT_msService : BaseService<hs_BanCamKetThuTheBHYT_ms, int>, Ihs_BanCamKetThuTheBHYT_msService
    {
        /// <summary>
        /// Reassigned by every method's using header, so between calls it refers to a disposed
        /// session.
        /// </summary>
        private ISession mySession;
        public hs_BanCamKetThuTheBHYT_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {

        }

        public IList<hs_BanCamKetThuTheBHYT_ms> GetAll_BanCamKetThuTheBHYT_ByIDRef(int Idref)
        {
            using(mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns every record whose IdRef matches, or an empty list when none does.
                IList<hs_BanCamKetThuTheBHYT_ms> lstSpec = mySession.CreateQuery("from hs_BanCamKetThuTheBHYT_ms where IdRef=:id")
                    .SetParameter("id", Idref)
                    .List<hs_BanCamKetThuTheBHYT_ms>();
                return lstSpec;
            }
        }

        public void Add_BanCamKetThuTheBHYT(hs_BanCamKetThuTheBHYT_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Creation goes through the base CreateNew rather than the session opened here,
                // which is only flushed afterwards.
                hs_BanCamKetThuTheBHYT_ms tk = CreateNew(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public void Update_BanCamKetThuTheBHYT(hs_BanCamKetThuTheBHYT_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public void Delete_BanCamKetThuTheBHYT(int Idref)
        {
            using(mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The argument is compared with ID, not IdRef, so this removes the records whose
                // ID equals the value passed in.
                int kq = mySession.CreateQuery("delete hs_BanCamKetThuTheBHYT_ms where ID=:id")
                           .SetParameter("id", Idref)
                           .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
        }        

        public hs_BanCamKetThuTheBHYT_ms Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as a string. The first match is returned, and when nothing
                // matches a new empty instance comes back instead of null, so a null check cannot
                // detect absence.
                IList<hs_BanCamKetThuTheBHYT_ms> lstspe = mySession.CreateQuery("from hs_BanCamKetThuTheBHYT_ms where IdRef=:idref")
                     .SetParameter("idref", idRef)
                     .List<hs_BanCamKetThuTheBHYT_ms>();
                if (lstspe.Count > 0)
                {
                    return lstspe[0];
                }
                else
                {
                    return new hs_BanCamKetThuTheBHYT_ms();
                }
            }
        }

        /// <summary>
        /// Overrides the base Update with a session Update followed by the base CommitChanges and a
        /// flush, and returns the same instance it was given.
        /// </summary>
        public override hs_BanCamKetThuTheBHYT_ms Update(hs_BanCamKetThuTheBHYT_ms entity)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(entity);
                this.CommitChanges();
                mySession.Flush();
            }
            return entity;
        }

        public bool DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes by IdRef and always returns true, whatever the number of rows
                // affected.
                mySession.CreateQuery("delete hs_BanCamKetThuTheBHYT_ms where IdRef=:id")
                    .SetParameter("id", idRef)
                    .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }
}
