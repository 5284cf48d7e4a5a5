/*
 * Saves and deletes one D02TS_595 record, which is a master row keyed by IdRef plus detail rows
 * taken from the ugDanhSach grid. SaveMaster stores the period, the batch number and three
 * counters. Each counter is recounted from the grid unless its flag says the user edited it.
 * SaveDetail turns each DataTable row into an hs_D02TS_595_dt, normalises several text fields and
 * hands new and changed rows to the detail service in one call. Delete removes both master and
 * detail rows for IdRef inside a single stateless-session transaction. Every method reports an
 * exception through ShowException and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Save Data Table Master
        /// </summary>
        protected override bool SaveMaster()
        {
            try
            {

                // Loads the existing master for IdRef, or starts a new one with ID not yet
                // assigned, which decides between CreateNew and Update below.
                var hs = _hsD02Ts595MsSrv.Get(IdRef.ToString()) ?? new hs_D02TS_595_ms();
                hs.IdRef = int.Parse(IdRef);
                hs.So = txtDot.Text.Trim();
                hs.Thang = Thang.ToString();
                hs.Nam = Nam.ToString();

                var sotheBHYT = 0;
                var sotobia = 0;
                var sotoroi = 0;

                // While a flag is false, the textbox is overwritten with the number of grid rows
                // whose cell is non-empty, so 3 filled SoTheBHYT cells out of 5 rows gives 3. When
                // the flag is set, the value the user typed is kept.
                if (!dasua)
                    txtsotheBHYT.Value = ugDanhSach.Rows.AsEnumerable().Where(x => x.Cells.Exists("SoTheBHYT") && x.Cells["SoTheBHYT"].Value.ToString().Length > 0).Count();
                if (!daSuaToBia) {
                    txtToBia.Value = ugDanhSach.Rows.AsEnumerable().Where(x => x.Cells.Exists("SoToBia") && x.Cells["SoToBia"].Value.ToString().Length > 0).Count();
                }
                if(!daSuaToRoi)
                {
                    txtToRoi.Value = ugDanhSach.Rows.AsEnumerable().Where(x => x.Cells.Exists("SoToRoi") && x.Cells["SoToRoi"].Value.ToString().Length > 0).Count();
                }               

                // The counts are read back from the textboxes, so a manually edited value and a
                // computed one are saved the same way.
                sotheBHYT = txtsotheBHYT.Value.ToInt();
                sotobia = txtToBia.Value.ToInt();
                sotoroi = txtToRoi.Value.ToInt();
                hs.SoTheBHYT = sotheBHYT.ToString();
                hs.SoToBiaSoBHXH =sotobia.ToString();
                hs.SoToRoiSoBHXH = sotoroi.ToString();

                // A master that has no database ID yet is inserted; otherwise the loaded row is
                // updated.
                if (hs.ID <= 0)
                    _hsD02Ts595MsSrv.CreateNew(hs);
                else
                    _hsD02Ts595MsSrv.Update(hs);

            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save Data Table Detail
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var lstTemp = new List<hs_D02TS_595_dt>();
                var lstTempUpdate = new List<hs_D02TS_595_dt>();

                // The grid's DataSource is expected to be a DataTable; any other source makes the
                // cast throw, and the exception is shown and false is returned.
                _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                foreach (DataRow dr in _tableNhanSu.Rows)
                {
                    // An edited row with an empty HoTen is skipped entirely; other rows continue
                    // even with an empty name and are filtered later.
                    if (CheckEnumD02TS595.IsColumnEdit(dr))
                        if (string.IsNullOrEmpty(dr[_mapName.NameProperty(x => x.HoTen)].ToString()))
                            continue;

                    // Every detail entity is stamped with the master's IdRef, parsed as an
                    // integer.
                    var c = new PropertyDefault<hs_D02TS_595_dt>();
                    c.Add(x => x.IdRef, int.Parse(IdRef));

                    var hs = dr.CreateEntity(c,_mapName.NameProperty(x => x.CT01),
                                     "CheckStyle", "STT");
                    hs.HoTen = hs.HoTen == null ? "" : hs.HoTen.Trim();

                    #region lấy phụ cấp

                    // For allowance values holding a dash, only the part before the first dash is
                    // kept, so "0,3-abc" becomes "0,3".
                    hs.PhuCapLuong = !hs.PhuCapLuong.StrIsNullOrEmpty() &&
                                      hs.PhuCapLuong.Contains("-")
                        ? hs.PhuCapLuong.Split('-')[0]
                        : hs.PhuCapLuong;
                    hs.PhuCapTNNghe = !hs.PhuCapTNNghe.StrIsNullOrEmpty() &&
                                       hs.PhuCapTNNghe.Contains("-")
                        ? hs.PhuCapTNNghe.Split('-')[0]
                        : hs.PhuCapTNNghe;
                    hs.PhuCapTNVK = !hs.PhuCapTNVK.StrIsNullOrEmpty() &&
                                     hs.PhuCapTNVK.Contains("-")
                        ? hs.PhuCapTNVK.Split('-')[0]
                        : hs.PhuCapTNVK;
                    // TienLuong is trimmed only when it holds a dash, but PhuCapCV whenever
                    // it holds a comma: trailing zeros, then one trailing comma, go, so "0,50" becomes
                    // "0,5".
                    hs.TienLuong = !hs.TienLuong.StrIsNullOrEmpty() &&
                                    hs.TienLuong.Contains("-")
                        ? hs.TienLuong.TrimEnd('0').TrimEnd(',')
                        : hs.TienLuong;
                    hs.PhuCapCV = !hs.PhuCapCV.StrIsNullOrEmpty() &&
                                   hs.PhuCapCV.Contains(",")
                        ? hs.PhuCapCV.TrimEnd('0').TrimEnd(',')
                        : hs.PhuCapCV;
                    hs.PhuCapBoSung = !hs.PhuCapBoSung.StrIsNullOrEmpty() &&
                                       hs.PhuCapBoSung.Contains("-")
                        ? hs.PhuCapBoSung.Split('-')[0]
                        : hs.PhuCapBoSung;
                    hs.MaPhongBan = hs.MaPhongBan == null ? "" : hs.MaPhongBan.Trim();
                    // Loai arrives as a display name and is stored as the matching entry's ID
                    // wrapped in dashes, so ID 4 becomes "-4-"; an unknown name becomes "".
                    var loai = CaseClass.lstLoai.FirstOrDefault(l => l.Name.Equals(hs.Loai));
                    hs.Loai = loai == null ? "" : string.Format("-{0}-", loai.ID);
                    hs.TyleDong = hs.TyleDong.StrIsNullOrEmpty() ? "" : hs.TyleDong;

                    #endregion

                    #region phuong an dong

                    // When a payment option is set and the note is empty, the note is filled with
                    // the option's name from CaseClass; a note the user entered is left alone.
                    if (hs.PA != null && !string.IsNullOrEmpty(hs.PA))
                    {
                        if ((hs.GhiChu == null || hs.GhiChu == ""))
                        {
                            {
                                hs.GhiChu = CaseClass.GetTendm_PhuongAn(hs.PA);
                            }
                        }
                    }

                    #endregion

                    #region chuc vu

                    if (hs.ChucVu != null)
                    {
                        // A ChucVu under five characters that parses as a number is treated as a
                        // position ID and replaced by the Ten of the first record returned for it.
                        // Longer or non-numeric text stays as it is.
                        if (!string.IsNullOrEmpty(hs.ChucVu) && hs.ChucVu.Trim().Length < 5)
                        {
                            if (hs.ChucVu.IsNumberFormatVN())
                            {
                                var chucvu = _chucvuSrv.Get_ByID(int.Parse(hs.ChucVu));
                                if (chucvu != null)
                                {
                                    var cvtMa = chucvu.FirstOrDefault();
                                    hs.ChucVu = cvtMa.Ten;
                                }

                            }
                        }
                        // The position is trimmed whether or not it was replaced.
                        hs.ChucVu = hs.ChucVu.Trim();
                    }
                    #endregion


                    if (hs.ID > 0 && (bool)dr["CheckStyle"])
                        lstTempUpdate.Add(hs);
                    else if (hs.ID <= 0)
                    {
                        if (hs.HoTen != null && !string.IsNullOrEmpty(hs.HoTen.Trim()))
                            lstTemp.Add(hs);
                    }

                }
                //Gộp chi tiết cập nhật xuống cơ sở dữ liệu
                if (lstTempUpdate != null)
                    lstTemp.AddRange(lstTempUpdate);

                // New and changed rows go to the service in one list, together with IdDelete.
                if (lstTemp != null)
                    _hsD02Ts595DTSrv.AddUpdateDelete_20160321(lstTemp, IdDelete);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }

        protected override bool Delete()
        {
            var vCheck = true;
            // Master and detail deletions share one session and transaction, so either both are
            // committed or, on any exception, both are rolled back.
            using (var session = _hsD02Ts595DTSrv.SessonFactory.OpenStatelessSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    try
                    {

                        _hsD02Ts595MsSrv.DeleteAll(session, int.Parse(IdRef));
                        _hsD02Ts595DTSrv.DeleteAll(session, int.Parse(IdRef));
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        ex.ShowException();
                        vCheck = false;
                    }
                }
            }
            return vCheck;
        }

    }
}
