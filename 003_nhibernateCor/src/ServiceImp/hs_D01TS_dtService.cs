/*
 * Gives screens read, insert, update and delete access to hs_D01TS_dt rows, mostly filtered by
 * their integer IdRef. Most methods open a new session from the base session factory into
 * mySession inside a using block. Entities therefore come back detached once the method returns,
 * and lazy associations can no longer load. Writes run in that session, then the base
 * CommitChanges, then Flush. GetAll_hs_D01TS_dt and the list overload of Add_hs_D01TS_dt skip the
 * local session and call the base GetAll and Save instead.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_D01TS_dtService : nhibernateDa.BaseService<hs_D01TS_dt, int>, nhibernateCor.IService.Ihs_D01TS_dtService
    {
        private ISession mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_D01TS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<hs_D01TS_dt> GetAll_hs_D01TS_dt()
        {
            return base.GetAll();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<hs_D01TS_dt> GetAll_hs_D01TS_dt_ByIDRef(int Idref)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // List returns an empty list when no row has this IdRef, so callers get an empty
                // list rather than null.
                IList<hs_D01TS_dt> ls = mySession.CreateQuery("From hs_D01TS_dt where IdRef = :IDRef")
                    .SetParameter("IDRef", Idref)
                    .List<hs_D01TS_dt>();

                return ls;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<hs_D01TS_dt> GetAll_hs_D01TS_dt_ByIDRef_And_Type(int Idref, string Loai)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // BHXHType (which the screen sets to Loai) uses LIKE with Loai bound unchanged, so a match is exact unless the
                // caller includes % or _ wildcards.
                IList<hs_D01TS_dt> ls = mySession.CreateQuery("From hs_D01TS_dt where IdRef = :IDRef And BHXHType like :PB")
                    .SetParameter("IDRef", Idref)
                    .SetParameter("PB", Loai)
                    .List<hs_D01TS_dt>();

                return ls;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update_hs_D01TS_dt(hs_D01TS_dt hs)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the detached object to the new session, so hs must carry the
                // identifier of a row already stored.
                mySession.Update(hs);
                base.CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update_hs_D01TS_dt(List<hs_D01TS_dt> listHsD01TsDts)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listHsD01TsDts)
                {
                    mySession.Update(item);
                }
                base.CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add_hs_D01TS_dt(hs_D01TS_dt hs)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                base.CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add_hs_D01TS_dt(List<hs_D01TS_dt> listHsD01TsDts)
        {
            // Each item is passed to the base Save separately; no session or CommitChanges call
            // here wraps the loop.
            foreach (var item in listHsD01TsDts)
            {
                this.Save(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteByMa(string ma)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row whose HoTen equals ma, whatever its IdRef, and returns true
                // whatever the row count.
                var cmd = mySession.CreateQuery("DELETE FROM hs_D01TS_dt WHERE HoTen = :ma");
                // ma is the staff code the row keeps in HoTen.
                cmd.SetParameter("ma", ma);
                cmd.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Delete_hs_D01TS_dt(string ID)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws FormatException for a non-numeric ID and ArgumentNullException
                // for null before any statement runs; for "42" the result is the row count
                // ExecuteUpdate reports, 0 if no row has ID 42.
                int count = mySession.CreateQuery("DELETE FROM hs_D01TS_dt WHERE ID = :ID")
                    .SetParameter("ID", int.Parse(ID))
                    .ExecuteUpdate();

                base.CommitChanges();
                mySession.Flush();
                return count;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete_hs_D01TS_dt(IEnumerable<int> listID)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int id in listID)
                {
                    // One DELETE per id is executed immediately; an empty listID issues none but
                    // still commits and returns true.
                    mySession.CreateQuery("DELETE FROM hs_D01TS_dt WHERE ID = :ID")
                    .SetParameter("ID", id)
                    .ExecuteUpdate();
                }

                base.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete_IDref(int IDref)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes all rows carrying IDref in one statement, before the commit and flush.
                int count = mySession.CreateQuery("DELETE FROM hs_D01TS_dt WHERE IdRef = :IDRef")
                    .SetParameter("IDRef", IDref)
                    .ExecuteUpdate();

                base.CommitChanges();
                mySession.Flush();
            }
        }
    }
}
