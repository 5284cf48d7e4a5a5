/*
 * Reads and changes kykekhai declaration-period records through NHibernate. Most methods open
 * their own session from the base session's factory and run HQL built from month, year, type,
 * round and company values parsed from strings; the session closes at the end of the using block.
 * The write methods then call the base CommitChanges. UpdateDotKyKeKhai wraps a batch update in
 * the session's transaction. InsertWithBWorker uses a stateless session from the base factory to
 * insert a list while it watches a BackgroundWorker for cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using nhibernateCor.IService;
using System.ComponentModel;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class kykekhaiService : BaseService<kykekhai, int>, IkykekhaiService
    {
        /// <summary>
        /// Each method reassigns this field in its using statement, so it refers only to the
        /// session of the latest call.
        /// </summary>
        private ISession mySession;
        public kykekhaiService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }
        public IList<kykekhai> GetKyKeKhai(string thang, string nam, string loai, int idref, int idTaiKhoan)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {


                // Each string argument goes through int.Parse, so a non-numeric value throws
                // FormatException before the query runs. Only round 1 (Dot=1) records of the given
                // company and creating account match.
                var result = mySession.CreateQuery("from kykekhai e where e.IsDelete != 1 and e.Thang =:Thang and e.Nam =:Nam and e.Loai =:LoaiKyKeKhaiID and e.Dot=1 and e.CongTyId=:DonViID and e.TaiKhoanId=:NguoiTaoID")
                    .SetParameter<int>("Thang", int.Parse(thang.ToString()))
                    .SetParameter<int>("Nam", int.Parse(nam))
                    .SetParameter<int>("LoaiKyKeKhaiID", int.Parse(loai.ToString()))
                     .SetParameter<int>("DonViID", idref)
                     .SetParameter<int>("NguoiTaoID", idTaiKhoan)
                    .List<kykekhai>();
                return result.ToList();
            }


        }
        public int Add_KyKeKhai(kykekhai hs)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Save returns the generated identifier, which is unboxed to int; the cast throws
                // if the mapped identifier is not an int.
                var id = (int)mySession.Save(hs);
                CommitChanges();
                return id;
            }
        }
        public void Update_KyKeKhai(kykekhai hs)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {

                // Update makes this session treat the passed entity as persistent, so its state is
                // written on flush.
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        public void UpdateByID(int ID, int trangthai)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // This bulk HQL update runs directly in the database and skips any loaded
                // entities. It sets TrangThai whether or not the row is marked deleted, and the
                // affected-row count is not returned.
                var result = mySession.CreateQuery("update kykekhai  set TrangThai=:TrangThai where ID=:ID")
                            .SetParameter<int>("ID", ID)
                            .SetParameter<int>("TrangThai", trangthai)
                            .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
        public int Delete_KyKeKhai(int ID)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // This is a hard delete with no IsDelete check; the count it returns is 0 when no
                // row has that ID.
                var result = mySession.CreateQuery("delete from kykekhai where ID=:ID")
                                            .SetParameter<int>("ID", ID)
                                            .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return result;
            }
        }
        public kykekhai ThongTinKykekhai(int id)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = mySession.CreateQuery("from kykekhai e where e.IsDelete !=1 and ID=:ID");
                query.SetParameter<int>("ID", id);
                IList<kykekhai> result = query.List<kykekhai>();

                if (result.Count > 0)
                {
                    return result[0];
                }
                // When nothing matches, an empty new kykekhai comes back instead of null, so
                // callers must inspect its fields to detect a miss.
                return new kykekhai();
            }
        }
        public int MinYear()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // This deletion filter keeps null or 0 flags, unlike the != 1 filters elsewhere,
                // which drop nulls and keep values such as 2. Ascending order puts the smallest
                // year first.
                IQuery query = mySession.CreateQuery("select Nam from kykekhai where IsDelete is null or IsDelete=0 Order by Nam asc");
                System.Collections.IList result = query.List();
                if (result.Count > 0 && result[0] != null)
                {
                    return (int)result[0];
                }
                // With no usable row, the current year is returned instead.
                return DateTime.Now.Year;
            }
        }

        public IList<kykekhai> GetKyKeKhaiChucNangDot(string dot, string thang, string nam, string loai, string CongTyId, int TrangThai)
        {
            string sqlStr = "";
            // For any TrangThai other than 2, the argument is not used: rows with a status below 3
            // are listed, except those with submission forms -1, 3 and 4. With TrangThai 2, only
            // status 2 matches and the submission form is not checked.
            if (TrangThai != 2)
                sqlStr = "from kykekhai e where e.IsDelete != 1 and e.Dot=:Dot and e.Thang =:Thang and e.Nam =:Nam and e.Loai =:LoaiKyKeKhaiID and e.CongTyId =:CongTyId and e.TrangThai<3 and e.HinhThucNopKykeKhai not in (-1,3,4)";
            else
            {
                sqlStr = "from kykekhai e where e.IsDelete != 1  and e.Dot=:Dot  and e.Thang =:Thang and e.Nam =:Nam and e.Loai =:LoaiKyKeKhaiID and e.CongTyId =:CongTyId and e.TrangThai=:TrangThai";
            }
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery(sqlStr)
                    .SetParameter<int>("Dot", int.Parse(dot))
                    .SetParameter<int>("Thang", int.Parse(thang))
                    .SetParameter<int>("Nam", int.Parse(nam))
                    .SetParameter<int>("LoaiKyKeKhaiID", int.Parse(loai))
                     .SetParameter<string>("CongTyId", CongTyId);
                // The parameter is bound only in the branch whose query names it, because the
                // other query has no TrangThai parameter.
                if (TrangThai == 2)
                    result.SetParameter<int>("TrangThai", TrangThai);
                return result.List<kykekhai>().ToList();
            }
        }
        public bool CheckTenKyKeKhaiDot(string dot, string thang, string nam, string loai, int idref, string ten, string donviid)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                string sqlstr = "from kykekhai e where e.IsDelete != 1 and e.Dot=:Dot and e.Thang =:Thang and e.Nam =:Nam and e.Loai =:LoaiKyKeKhaiID and e.Ten =:Ten and e.CongTyId=:DonViID";
                // A non-zero idref leaves that record out, so editing record 7 without renaming it
                // does not clash with itself.
                if (idref != 0)
                    sqlstr += " and e.ID!=:idref";
                var result = mySession.CreateQuery(sqlstr)
                                 .SetParameter<int>("Dot", int.Parse(dot))
                    .SetParameter<int>("Thang", int.Parse(thang.ToString()))
                    .SetParameter<int>("Nam", int.Parse(nam))
                    .SetParameter<int>("LoaiKyKeKhaiID", int.Parse(loai.ToString()))
                                .SetParameter<string>("Ten", ten)
                                .SetParameter<string>("DonViID", donviid);
                if (idref != 0)
                    result.SetParameter<int>("idref", idref);
                IList<kykekhai> baocao = result.List<kykekhai>();

                // Returns false when another live record in the same round, month, year, type and
                // company already uses the name, and true otherwise.
                if (baocao.Count > 0)
                    return false;

                return true;
            }
        }
        public List<int> getRound(string nam, string donviid)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // There is no deletion filter and no DISTINCT, so deleted records count and a
                // round used twice appears twice in the ascending list.
                var sqlstr = "select  Dot from kykekhai e where  e.Nam =:Nam  and e.CongTyId=:DonViID Order by Dot ASC";
                var result = mySession.CreateQuery(sqlstr)
                                .SetParameter<int>("Nam", int.Parse(nam.ToString()))
                                .SetParameter<string>("DonViID", donviid);

                IList<int> baocao = result.List<int>();
                if (baocao != null)
                {
                    return baocao.ToList();
                }
                return null;
            }
        }

        public void UpdateDotKyKeKhai(int Dot)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // The selection criteria are fixed: a set year, months 4 or 5, status -3,
                // submission forms 1 or 2, no linked employee lists, and a round below 3 or unset.
                // Every matching record gets the given Dot.
                IList< kykekhai> query = mySession.CreateQuery("from kykekhai e where e.IsDelete !=1 and (DanhsachLaoDongAmID is null or DanhsachLaoDongAmID = 0) and (DanhsachLaoViecDaKyHDID is null or DanhsachLaoViecDaKyHDID =0)  and HinhThucNopKykeKhai in (1,2)  and (Thang=4 or Thang=5) and Nam=2017 and TrangThai = -3  and (Dot<3 or Dot is null)")
                       .List<kykekhai>() ;
                if (query.Count > 0)
                {
                    List<kykekhai> ls = query.ToList();
                    // The loaded entities are changed inside one transaction, so the commit writes
                    // all of them, or after the rollback below, none.
                    mySession.Transaction.Begin();
                    try
                    {
                        foreach (kykekhai kyKeKhai in ls)
                        {
                            kyKeKhai.Dot =Dot;

                            mySession.Update(kyKeKhai);
                        }
                        mySession.Transaction.Commit();
                    }
                    catch (Exception)
                    {
                        // A failure is rolled back and rethrown, so callers learn that
                        // nothing was updated.
                        mySession.Transaction.Rollback();
                        throw;
                    }
                    mySession.Flush();
                }
            }
        }

        public void InsertWithBWorker(IList<kykekhai> entity, bool isTransaction, ref BackgroundWorker worker)
        {
            // A stateless session has no first-level cache, so each Insert and query goes straight
            // to the database.
            using (var session = SessonFactory.OpenStatelessSession())
            {
                if (isTransaction)
                {
                    using (ITransaction tr = session.BeginTransaction())
                    {
                        try
                        {
                            string tenHienTai = "BHXH_Dai hoc-yc";
                            // The item row matching this fixed name is set to Done with ItemVal 0
                            // inside the same transaction, so a later rollback undoes it.
                            string squery = string.Format("update item set ItemRemark='Done', ItemVal =0 where ItemValue like '{0}'", tenHienTai);
                            session.CreateSQLQuery(squery).ExecuteUpdate();
                            if (tenHienTai.Contains("BHXH_Dai hoc-yc"))
                            {
                                // tinhtrang stays 0 unless the smallest ID in the list is 4, in
                                // which case it becomes 3; it is then written as Dot on every
                                // kykekhai row named tenHienTai. Example: IDs 4 and 9 give Dot 3;
                                // IDs 2 and 4 give 0.
                                var tinhtrang = 0;

                                // Min throws InvalidOperationException on an empty list, so it is
                                // only evaluated when there is at least one entity.
                                if (entity.Count > 0 && entity.Min(c => c.ID) == 4)
                                {
                                    tinhtrang = 3;

                                }

                                var result = session.CreateSQLQuery(string.Format(@"update kykekhai set Dot={0}
                                ,NguoiCapNhat='SYSTEM',NgayCapNhat=CURRENT_TIMESTAMP where TenKyKeKhai =:ten", tinhtrang))
                               .SetParameter<string>("ten", tenHienTai)
                                ;
                                result.ExecuteUpdate();
                            }
                            foreach (kykekhai dt in entity)
                            {
                                // Cancellation is checked before each insert. Rolling back undoes
                                // the earlier inserts and both updates above, and the return
                                // leaves through the using blocks, which dispose the transaction
                                // and session.
                                if (worker.CancellationPending)
                                {
                                    tr.Rollback();
                                    return;
                                }
                                session.Insert(dt);
                            }
                            tr.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any failure rolls back the whole batch before the exception is
                            // thrown again.
                            tr.Rollback();
                            throw ex;
                        }
                    }
                }
                else
                {
                    // Without a transaction each Insert stands alone, so rows inserted before
                    // cancellation stay and the loop simply stops.
                    foreach (kykekhai dt in entity)
                    {
                        if (worker.CancellationPending)
                        {
                            break;
                        }
                        session.Insert(dt);
                    }
                }
            }
        }

        /// <summary>
        /// The company's declaration periods from month thang of year nam on, for synchronisation.
        /// </summary>
        public IList<kykekhai> GetDataBySynchronize(int thang, int nam, string congTyId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Example: with thang 6, a record in month 5 of year nam is left out, while month
                // 6 or later of year nam and any month of a later year are included. Deleted
                // records are excluded.
                return mySession.CreateQuery("from kykekhai e where e.IsDelete != 1 and e.CongTyId = :CongTyId and (e.Nam > :Nam or (e.Nam = :Nam and e.Thang >= :Thang))")
                    .SetParameter("CongTyId", congTyId).SetParameter("Nam", nam).SetParameter("Thang", thang)
                    .List<kykekhai>();
            }
        }
    }
}
