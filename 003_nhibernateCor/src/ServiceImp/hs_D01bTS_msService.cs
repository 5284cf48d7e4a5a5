/*
 * Three NHibernate services read and write hs_D01bTS_ms, hs_D02bTS_dt and hs_D02bTS_ms records,
 * which are looked up by ID or by the parent key IdRef. Most methods open a new session from
 * NHibernateSession.SessionFactory, store it in the class's mySession field, run one HQL query or
 * entity call and dispose the session before returning. Reads are ordered by ID descending, so the
 * newest record comes first. Writes call the base class's CommitChanges and then flush or clear
 * the local session. Bulk deletes go through HQL ExecuteUpdate, which sends SQL straight to the
 * database and skips the session cache.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{    
    /// <summary>
    /// Service for hs_D01bTS_ms records, with lookups by IdRef and company code plus single-row and
    /// bulk deletes.
    /// </summary>
    public class hs_D01bTS_msService : BaseService<hs_D01bTS_ms, int>, Ihs_D01bTS_msService
    {
        /// <summary>
        /// Reassigned by every method here, so it only holds the session of the latest call, and
        /// that session is disposed when the call's using block ends.
        /// </summary>
        private NHibernate.ISession mySession;

        public hs_D01bTS_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }


        #region HS_D01bTS
        public hs_D01bTS_ms Load_ThongTinHoSo(int IDref, string loai)
        {
            hs_D01bTS_ms tt = new hs_D01bTS_ms();

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches on both IdRef and Loai; because of the descending order, rows with IDs 5
                // and 9 return ID 9.
                IList<hs_D01bTS_ms> ct = mySession.CreateQuery("from hs_D01bTS_ms as u where u.IdRef =:IDref and u.Loai=:Loai order by ID desc").SetParameter("IDref", IDref).SetParameter("Loai", loai).List<hs_D01bTS_ms>();
                // With no match, the caller gets a new, unsaved record instead of null.
                if (ct.Count > 0)
                {
                    tt = ct[0];
                }
                return tt;
            }
        }

        /// <summary>
        /// Builds an unsaved hs_D01bTS_ms filled from the company whose MaCTY equals ID, so the
        /// form can be prefilled from company data.
        /// </summary>
        public hs_D01bTS_ms Load_Thongtincty(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_D01bTS_ms tt = new hs_D01bTS_ms();
                thongtincongty cty = new thongtincongty();
                IList<thongtincongty> ct = mySession.CreateQuery("from thongtincongty as u where u.MaCTY =:MaCty").SetParameter("MaCty", ID).List<thongtincongty>();
                // If no company matches, indexing the empty result throws rather than returning an
                // empty record.
                cty = ct[0];
                // The company's QuanHuyen field is copied into KinhGui.
                tt.KinhGui = cty.QuanHuyen;
                tt.TenDV = cty.TenCongTy;
                tt.MSTQL = cty.MaSoThue;
                tt.DiaChi = cty.DiaChi;
                return tt;
            }
        }

        public hs_D01bTS_ms Get_D01bTS_ByIDref(string IDref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same newest-first rule as Load_ThongTinHoSo but without the Loai filter, and
                // IDref is bound as a string.
                IList<hs_D01bTS_ms> hs = mySession.CreateQuery("from hs_D01bTS_ms as u where u.IdRef =:IDref order by ID desc").SetParameter("IDref", IDref).List<hs_D01bTS_ms>();
                if (hs.Count > 0)
                    return hs[0];

                return new hs_D01bTS_ms();
            }
        }
        #endregion

        #region CRUD_D01bTS
        public void UpDate_ThongTinHoSo(hs_D01bTS_ms ttdk)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the detached entity to this fresh session, so the following
                // Flush writes its state as an UPDATE.
                mySession.Update(ttdk);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_ThongTinHoSo(hs_D01bTS_ms ttdk)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The insert goes through the base class's CreateNew, not the session opened here.
                CreateNew(ttdk);
                CommitChanges();//commit
                mySession.Flush();
            }
        }

        public void Xoa_ThongTinHoSo(int id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The affected-row count is discarded, so an unknown id deletes nothing and raises
                // no error.
                int hs = mySession.CreateQuery("delete from hs_D01bTS_ms where ID=:id").SetParameter("id", id).ExecuteUpdate();
                CommitChanges();
                // Clear evicts anything the session tracked, since the bulk delete bypassed its
                // cache.
                mySession.Clear();
            }
        }

        public int XoaTatCa()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every hs_D01bTS_ms row and returns the number deleted.
                int ok = mySession.CreateQuery("delete from hs_D01bTS_ms").ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return ok;
            }
        }
        #endregion
    }

    /// <summary>
    /// Service for hs_D02bTS_dt detail rows, grouped under a parent by IdRef and by Loai.
    /// </summary>
    public class hs_D02bTS_dtService : BaseService<hs_D02bTS_dt, int>, Ihs_D02bTS_dtService
    {
        private NHibernate.ISession mySession;

        public hs_D02bTS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }        

        #region LayY_D02bTS_dt       
        public IList<hs_D02bTS_dt> GetAll_hs_d02btsdt()
        {
            // Delegates to the base class, which does not use the local session.
            var hs = GetAll();
            return hs;
        }

        public IList<hs_D02bTS_dt> GetAll_hs_D02bTS_dt_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // List materializes the rows before the session is disposed, so callers get loaded
                // objects, newest first.
                IList<hs_D02bTS_dt> hs = mySession.CreateQuery("from hs_D02bTS_dt as u where u.IdRef=:Idref order by ID desc").SetParameter("Idref", Idref).List<hs_D02bTS_dt>();

                return hs;
            }
        }

        #endregion       
       
        #region CRUD_hs_D02bTS_dt
        public void Update_hs_d02btsdt(hs_D02bTS_dt hs)
        {
            hs_D02bTS_dt tt = new hs_D02bTS_dt();
            tt = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_d02btsdt(hs_D02bTS_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Unlike the other services' adds, this one saves through the local session.
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Delete_hs_d02btsdt(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Int32.Parse throws on a null or non-numeric ID before any SQL runs.
                int hs = mySession.CreateQuery("delete from hs_D02bTS_dt where ID=:ID").SetParameter("ID", Int32.Parse(ID)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Delete_IDref(int IDref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes all detail rows of one parent in one statement.
                int hs = mySession.CreateQuery("delete from hs_D02bTS_dt where IdRef=:IDref").SetParameter("IDref", IDref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }

        public int XoaTatCa()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int ok = mySession.CreateQuery("delete from hs_D02bTS_dt").ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return ok;
            }
        }

        /// <summary>
        /// Runs one delete per value in loai; a repeated value just deletes zero rows the second
        /// time. An empty list runs no delete but still commits and flushes.
        /// </summary>
        public void Delete_Loai(IList<int> loai)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int i in loai)
                {
                    int hs = mySession.CreateQuery("delete from hs_D02bTS_dt where Loai=:Loai").SetParameter("Loai", i).ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
        }
        #endregion      
    }

    /// <summary>
    /// Service for hs_D02bTS_ms records with lookup by IdRef, add, update and single-row delete.
    /// </summary>
    public class hs_D02bTS_msService : BaseService<hs_D02bTS_ms, int>, Ihs_D02bTS_msService
    {
        private NHibernate.ISession mySession;

        public hs_D02bTS_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }        


        #region LayY_D02bTS_ms        
        public IList<hs_D02bTS_ms> GetAll_D02bTS_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns all matches, newest first, loaded before the session closes.
                IList<hs_D02bTS_ms> hs = mySession.CreateQuery("from hs_D02bTS_ms as u where u.IdRef=:Idref order by ID desc").SetParameter("Idref", Idref).List<hs_D02bTS_ms>();
                return hs;
            }
        }
        #endregion

        #region CRUD_hs_D02bTS_ms
        public void Add_D02bTS(hs_D02bTS_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // CreateNew from the base class performs the insert.
                hs_D02bTS_ms hs1 = CreateNew(hs);
                CommitChanges();//commit
                mySession.Flush();
            }
        }

        public void Update_D02bTS(hs_D02bTS_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Delete_D02bTS(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Despite the parameter name, this filters on the ID column, not IdRef, so callers
                // must pass the record's own ID.
                int hs = mySession.CreateQuery("delete from hs_D02bTS_ms where ID=:Idref").SetParameter("Idref", Idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }

        #endregion      
    }
}
