/*
 * Reads and writes hs_phieugiaonhan records, looked up either by IdRef or by their own ID, and
 * tracks their signing state (TrangThaiKy, DuongDan, DuongDanXuat, SoHoSo) and sending state
 * (TrangThaiGui). Every method opens a new session, keeps it in mySession for the span of a using
 * block, and for writes calls the inherited CommitChanges before Flush. Add_Phieugiaonhan and
 * Update_Phieugiaonhan clear the signing state, while Update_Sign and Update_Sign_Xuat set it
 * afterwards by ID, so a record edited after signing loses its stored path and signed flag.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
	
	public class hs_phieugiaonhanService : BaseService<hs_phieugiaonhan, int>, Ihs_phieugiaonhanService
	{
		/// <summary>
		/// Reassigned by every method to the session it opens; not reused across calls.
		/// </summary>
		private ISession mySession = null;
        public hs_phieugiaonhanService(string sessionFactoryConfigPath)
        : base(sessionFactoryConfigPath)
        { }

        public IList<hs_phieugiaonhan> GetAll_phieugiaonhan_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where IdRef=:p0")
                    .SetParameter("p0", Idref)
                    .List<hs_phieugiaonhan>();
                return list;
            }
        }

        /// <summary>
        /// Returns the first record whose IdRef matches, or a new unsaved instance rather than null
        /// when none does; ThongTinHsPhieugiaonhan does the same lookup without the null check on
        /// the list.
        /// </summary>
        public hs_phieugiaonhan Get(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where IdRef=:p0")
                   .SetParameter("p0", idRef)
                   .List<hs_phieugiaonhan>();
                if(list!=null && list.Count > 0)
                return list[0];
                return new hs_phieugiaonhan();
            }
        }
        /// <summary>
        /// Filters by month, year, type and IdRef, and adds a CreateBy filter only when a kykekhai
        /// row has Uid equal to the idref string. For example, with idref "15", if a kykekhai with
        /// Uid 15 and TaiKhoanId 3 exists, results must also have CreateBy 3; otherwise only the
        /// four conditions apply. thang, nam, loai and idref go through int.Parse, so non-numeric
        /// input throws FormatException.
        /// </summary>
        public IList<hs_phieugiaonhan> Get_phieugiaonhan_ByThangNam(string thang, string nam, string loai,string idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string sqltext = @"from hs_phieugiaonhan where Thang=:p0 AND Nam=:p1 AND Loai=:p2 AND IdRef=:p3 ";
                IList<kykekhai> td = mySession.CreateQuery("from kykekhai where Uid=:p0")
                  .SetParameter("p0", idref)
                  .List<kykekhai>();
                if (td!=null && td.Count>0 && td.FirstOrDefault() != null)
                {
                    kykekhai tdNew = td.FirstOrDefault();
                    if (tdNew != null)
                        sqltext += " AND CreateBy=:p4 ";
                }
                var query= mySession.CreateQuery(sqltext)
                  .SetParameter("p0", int.Parse(thang))
                  .SetParameter("p1", int.Parse(nam))
                  .SetParameter("p2", int.Parse(loai))
                  .SetParameter("p3", int.Parse(idref));
                // Repeats the earlier condition so p4 is bound exactly when the HQL text declares
                // it; if the two checks disagreed, the query would have an unbound or undeclared
                // parameter.
                if (td != null && td.Count > 0 && td.FirstOrDefault() != null)
                {
                    kykekhai tdNew = td.FirstOrDefault();
                    if (tdNew != null)
                        query.SetParameter("p4", tdNew.TaiKhoanId);
                }
                return query.List<hs_phieugiaonhan>()
                    .ToList();
            }
        }
        /// <summary>
        /// Resets the signed flag and stored path so a new record starts unsigned, creates it
        /// through the inherited CreateNew, and returns the ID read from the record it gives back.
        /// </summary>
        public int Add_Phieugiaonhan(hs_phieugiaonhan hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs.TrangThaiKy = false;
                hs.DuongDan = "";
                var record = CreateNew(hs);
                CommitChanges();
                mySession.Flush();
                return record.ID;
            }
        }
        /// <summary>
        /// Clears the signed flag and path before updating, so any edit returns the record to
        /// unsigned; the result is true whenever no exception occurs.
        /// </summary>
        public bool Update_Phieugiaonhan(hs_phieugiaonhan hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs.TrangThaiKy = false;
                hs.DuongDan = "";
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// The parsed value is matched against the ID column, not IdRef, despite the parameter
        /// name; non-numeric input throws from int.Parse, and the result is the affected row count.
        /// </summary>
        public int Delete_Phieugiaonhan(string IdRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = mySession.CreateQuery(@"Delete from hs_phieugiaonhan where ID=:p0");
                int numberRecordDeleted = query.SetInt32("p0", int.Parse(IdRef)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return numberRecordDeleted;
            }
        }

        public hs_phieugiaonhan ThongTinHsPhieugiaonhan(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where IdRef=:p0")
               .SetParameter("p0", idRef)
               .List<hs_phieugiaonhan>();
                if (list.Count > 0)
                {
                    return list[0];
                }
                return new hs_phieugiaonhan();
            }
        }

        /// <summary>
        /// Loads the record by ID and overwrites its signed flag, SoHoSo and DuongDan; SoHoSo is
        /// replaced even when the caller omits it, taking the default. If no row has that ID, a
        /// fresh instance carrying only the id and these three fields is passed to Update instead.
        /// </summary>
        public bool Update_Sign(int id, string path,bool trangthai=true,string soHoSo="")
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where ID=:p0")
              .SetParameter("p0", id)
              .List<hs_phieugiaonhan>();
                hs_phieugiaonhan hs = new hs_phieugiaonhan();
                hs.ID = id;
                if (list.Count > 0)
                {
                    hs = list[0];
                }
                hs.TrangThaiKy = trangthai;
                hs.SoHoSo = soHoSo;
                hs.DuongDan = path;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        /// <summary>
        /// Same steps as Update_Sign, but the path goes into DuongDanXuat, leaving DuongDan
        /// untouched, and nothing is returned.
        /// </summary>
        public void Update_Sign_Xuat(int id, string path, bool trangthai = true, string soHoSo = "")
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where ID=:p0")
              .SetParameter("p0", id)
              .List<hs_phieugiaonhan>();
                hs_phieugiaonhan hs = new hs_phieugiaonhan();
                hs.ID = id;
                if (list.Count > 0)
                {
                    hs = list[0];
                }
                hs.TrangThaiKy = trangthai;
                hs.SoHoSo = soHoSo;
                hs.DuongDanXuat = path;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Sets only TrangThaiGui on the record found by ID, falling back to an instance holding
        /// just the id when no row matches.
        /// </summary>
        public bool Update_Send(int id, bool trangthai = true)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where ID=:p0")
              .SetParameter("p0", id)
              .List<hs_phieugiaonhan>();
                hs_phieugiaonhan hs = new hs_phieugiaonhan();
                hs.ID = id;
                if (list.Count > 0)
                {
                    hs = list[0];
                }
                hs.TrangThaiGui = trangthai;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Behaves as Update_Send with trangthai true.
        /// </summary>
        public bool Update_SendDocument(int id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_phieugiaonhan> list = mySession.CreateQuery("from hs_phieugiaonhan where ID=:p0")
              .SetParameter("p0", id)
              .List<hs_phieugiaonhan>();
                hs_phieugiaonhan hs = new hs_phieugiaonhan();
                hs.ID = id;
                if (list.Count > 0)
                {
                    hs = list[0];
                }
                hs.TrangThaiGui = true;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
    }
}
