/*
 * Gives single-row and per-reference access to hs_07SHB_dt through NHibernate, partly by wrapping
 * the base GetAll. Each other method opens its own session from NHibernateSession.SessionFactory
 * in a using block, held in mySession for the call. Writes call the inherited CommitChanges and
 * then flush the call's session.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_07SHB_dtService : BaseService<hs_07SHB_dt, int>, Ihs_07SHB_dtService
    {
       
        /// <summary>
        /// Session of the current call, replaced by every method that opens one.
        /// </summary>
        ISession mySession;
        public hs_07SHB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

      

        #region CacMedthod mới dùng
        /// <summary>
        /// Returns the base GetAll result unchanged, typed as IList.
        /// </summary>
        public IList<hs_07SHB_dt> GetAll_hs_07SHB_dt()
        {
            List<hs_07SHB_dt> list = this.GetAll();
            return list;
        }

        public IList<hs_07SHB_dt> GetAll_hs_07SHB_dt_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // With no match NHibernate's List gives an empty list. The idReference is bound as
                // an int.
                IList<hs_07SHB_dt> listhsdchinh = mySession.CreateQuery("select ppr from hs_07SHB_dt ppr where ppr.idReference=:id").SetParameter("id", Idref).List<hs_07SHB_dt>();
                return listhsdchinh;
            }
        }


        public void Update_hs_07SHB_dt(hs_07SHB_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// The identifier from Save is cast to int, which throws if the mapped identifier is
        /// another type.
        /// </summary>
        public int Add_hs_07SHB_dt(hs_07SHB_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int dd = (int)mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
                return dd;
            }
        }

        /// <summary>
        /// int.Parse throws FormatException for non-numeric text, for example "12a". The return is
        /// the number of rows removed, 0 when the ID is absent.
        /// </summary>
        public int Delete_hs_07SHB_dt(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int dd = mySession.CreateQuery("delete from hs_07SHB_dt where ID=:id")
                .SetParameter("id", int.Parse(ID))
                .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return dd;
            }
        }

        /// <summary>
        /// Deletes all rows with the given idReference; the affected-row count in dd is not
        /// returned.
        /// </summary>
        public void Delete_IDref(int IDref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int dd = mySession.CreateQuery("delete from hs_07SHB_dt where idReference=:id")
               .SetParameter("id", IDref)
               .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }


        #endregion

 
    }
}
