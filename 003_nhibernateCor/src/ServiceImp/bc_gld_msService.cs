/*
 * Serves bc_gld_ms rows, which are looked up by IdRef and, in Get_bc_gld_SoHSBS, also by
 * ThangTinhThue and NamTinhThue. GetAll_bc_gld_ms and Add_bc_gld_ms go through inherited
 * BaseService members. The query, update and delete methods open their own session from
 * NHibernateSession.SessionFactory, keep it in mySession for the using block, and run HQL or
 * Update against it. Write methods call the inherited CommitChanges before flushing that local
 * session.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Runtime.CompilerServices;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class bc_gld_msService : BaseService<bc_gld_ms, int>, Ibc_gld_msService
    {
        ISession mySession;
        public bc_gld_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<bc_gld_ms> GetAll_bc_gld_ms()
        {
            List<bc_gld_ms> Getbc_gld_MS = GetAll();
            return Getbc_gld_MS;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<bc_gld_ms> GetAll_bc_gld_ms_ByIDRef(int Idref)
        {
            using (this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<bc_gld_ms> infobc_gld_MS = mySession.CreateQuery("select hs from bc_gld_ms hs where hs.IdRef = :Idref ")
                   .SetParameter("Idref", Idref).List<bc_gld_ms>();

                return infobc_gld_MS;


            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add_bc_gld_ms(bc_gld_ms hs)
        {
            // The returned ID is read from the object that CreateNew hands back, after
            // CommitChanges and Flush have run.
            using (this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                bc_gld_ms infobc_gld_MS = this.CreateNew(hs);

                this.CommitChanges();
                this.mySession.Flush();
                return infobc_gld_MS.ID;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Update_bc_gld_ms(bc_gld_ms hs)
        {
            using (this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                this.CommitChanges();
                this.mySession.Flush();
                return true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Delete_bc_gld_ms(String IdRef)
        {
            using (this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse runs before the query executes, so a non-numeric IdRef throws
                // FormatException and deletes nothing. For "42", the bulk delete targets IdRef 42
                // and the method returns the number of rows it removed.
                int infobc_gld_MS = mySession.CreateQuery("delete from  bc_gld_ms hs Where hs.IdRef = :IdRef ")
                  .SetParameter("IdRef", int.Parse(IdRef)).ExecuteUpdate();

                this.CommitChanges();
                this.mySession.Flush();
                return infobc_gld_MS;


            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bc_gld_ms ThongTinHsbc_gld_ms(Int32 idRef)
        {
            // Only the first match is used. With no match a new bc_gld_ms is returned, so the
            // result is never null.
            using (this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<bc_gld_ms> infobc_gld_MS = mySession.CreateQuery("select hs from bc_gld_ms hs where hs.IdRef = :Idref ")
                   .SetParameter("Idref", idRef).List<bc_gld_ms>();
                if (infobc_gld_MS.Count > 0)
                {
                    return infobc_gld_MS[0];

                }
                else
                {
                    return new bc_gld_ms();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<bc_gld_ms> Get_bc_gld_SoHSBS(string thang, string nam, string idref)
        {
            using (this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // thang and nam are bound as given, while idref is parsed to int first. So "12"
                // matches IdRef 12, and a non-numeric value throws FormatException before the
                // query runs.
                var x = mySession.CreateQuery("FROM bc_gld_ms hs where hs.ThangTinhThue=:thang and hs.NamTinhThue=:nam and hs.IdRef=:iddd ")
                    .SetParameter("thang", thang).SetParameter("nam", nam).SetParameter("iddd", int.Parse(idref)).List<bc_gld_ms>();

                return x.ToList();

            }
        }
    }
}
