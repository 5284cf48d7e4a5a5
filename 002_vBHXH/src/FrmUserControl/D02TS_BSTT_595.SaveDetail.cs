/*
 * Saves the edited grid: each grid row with a name is copied into an hs_D02TS_595_BSTT_dt record,
 * with its birth date shortened according to the CCNS cell and a numeric ChucVu code replaced by
 * the matching position name. All records are then written in one AddOrUpdate call, ids collected
 * in IdDelete are deleted, and the parent record for IdRef is marked as added or edited. Any
 * exception is shown to the user and the method returns false.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : Base.FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_D02TS_595_BSTT_dt> objNewList = new List<hs_D02TS_595_BSTT_dt>();
                UpdateChucVu();
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    string dob = "";
                    // Rows with a blank HoTen are skipped, so they are neither saved nor counted.
                    if (row.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() == string.Empty)
                    {
                        continue;
                    }
                    // dob stays empty when CCNS is empty or no birth date is set.
                    if (!row.Cells[_mapName.NameProperty(x => x.CCNS)].Value.IsNullOrEmpty())
                    {
                        // An empty date cell becomes default(DateTime), which the next check
                        // treats as no date. Otherwise DateTime.Parse uses the current culture,
                        // and an unparsable value throws, which fails the whole save.
                        DateTime? value = !row.Cells[_mapName.NameProperty(x => x.NgaySinh)].Value.IsNotNullOrEmpty() ? default(DateTime) : DateTime.Parse(row.Cells[_mapName.NameProperty(x => x.NgaySinh)].Value.ToString());
                        if (value != null && value != default(DateTime))
                        {
                            // Example: with a birth date of 15 March 1990, CCNS equal to SN gives
                            // "01/01/1990" and CCNS equal to DB gives "01/3/1990", since the month
                            // is not zero-padded. Any other CCNS keeps the first ten characters of
                            // the culture-formatted date and time.
                            if (row.Cells[_mapName.NameProperty(x => x.CCNS)].Value.ToString() == ((int)E_DanhMucDieuKien.SN).ToString())
                                dob = string.Format("01/01/{0}", value.Value.Year);
                            else
                                if (row.Cells[_mapName.NameProperty(x => x.CCNS)].Value.ToString() == ((int)E_DanhMucDieuKien.DB).ToString())
                                    dob = string.Format("01/{0}/{1}", value.Value.Month, value.Value.Year);
                                else
                                    dob = value.ToString().Substring(0, 10);
                        }

                    }
                    var Dt = new hs_D02TS_595_BSTT_dt();
                    // IdRef is parsed again for every row, and a non-numeric value throws.
                    Dt.IdRef = int.Parse(IdRef);
                    // An empty Id cell is stored as 0.
                    Dt.Id = int.Parse(string.IsNullOrEmpty(row.Cells["Id"].Value.ToString()) ? "0" : row.Cells["Id"].Value.ToString());
                    Dt.HoTen = row.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim();
                    Dt.MaSoBHXH = row.Cells[_mapName.NameProperty(x => x.MaSoBHXH)].Value.ToString().Trim();
                    Dt.ChucVu = row.Cells[_mapName.NameProperty(x => x.ChucVu)].Value.ToString().Trim();
                    Dt.NgaySinh = dob;
                    Dt.CCNS = row.Cells[_mapName.NameProperty(x => x.CCNS)].Value.ToString().Trim();
                    Dt.GioiTinh = row.Cells[_mapName.NameProperty(x => x.GioiTinh)].Value.ToString().Trim();
                    Dt.SDT = row.Cells[_mapName.NameProperty(x => x.SDT)].Value.ToString().Trim();
                    Dt.CMND = row.Cells[_mapName.NameProperty(x => x.CMND)].Value.ToString().Trim();
                    Dt.QuocGia = row.Cells[_mapName.NameProperty(x => x.QuocGia)].Value.ToString().Trim();
                    Dt.DanToc =  row.Cells[_mapName.NameProperty(x => x.DanToc)].Value.ToString().Trim();
                    Dt.MaTinh_KS = row.Cells[_mapName.NameProperty(x => x.MaTinh_KS)].Value.ToString().Trim();
                    Dt.MaHuyen_KS = row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Value.ToString().Trim();
                    Dt.MaXa_KS = row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].Value.ToString().Trim();
                    Dt.MaTinh_HS = row.Cells[_mapName.NameProperty(x => x.MaTinh_HS)].Value.ToString().Trim();
                    Dt.MaHuyen_HS = row.Cells[_mapName.NameProperty(x => x.MaHuyen_HS)].Value.ToString().Trim();
                    Dt.MaXa_HS = row.Cells[_mapName.NameProperty(x => x.MaXa_HS)].Value.ToString().Trim();
                    Dt.DiaChi_HS = row.Cells[_mapName.NameProperty(x => x.DiaChi_HS)].Value.ToString().Trim();
                    // When the note cell is empty, the phone number is used as the note. A note
                    // made only of spaces is not empty, so it is kept and trims to an empty
                    // string.
                    Dt.GhiChu = row.Cells[_mapName.NameProperty(x => x.GhiChu)].Value.ToString().IsNullOrEmpty() ? row.Cells[_mapName.NameProperty(x => x.SDT)].Value.ToString().Trim() : row.Cells[_mapName.NameProperty(x => x.GhiChu)].Value.ToString().Trim();

                    

                    hs_D02TS_595_BSTT_dt DtCt = Dt;

                    #region Validate 
                    if (DtCt.ChucVu != null)
                    {
                        // Only non-empty values shorter than five characters that pass
                        // IsNumberFormatVN are treated as position ids. When the lookup finds a
                        // row, its Ten replaces the code; otherwise the code is kept as typed.
                        if (!string.IsNullOrEmpty(DtCt.ChucVu) && DtCt.ChucVu.Trim().Length < 5)
                        {
                            if (FormatProcess.IsNumberFormatVN(DtCt.ChucVu))
                            {
                                List<ns_chucvu> lstchucvu = _chucvuSrv.Get_ByID(int.Parse(DtCt.ChucVu));
                                if (lstchucvu != null)
                                {
                                    ns_chucvu chucvu = lstchucvu.FirstOrDefault();
                                    if (chucvu != null)
                                    {
                                        DtCt.ChucVu = chucvu.Ten;
                                    }
                                }
                            }
                        }
                        // Trimming also applies to a name returned by the lookup.
                        DtCt.ChucVu = DtCt.ChucVu.Trim();
                    }
                    #endregion

                    objNewList.Add(DtCt);
                }
                // With no rows to save, AddOrUpdate is not called.
                if (objNewList.Count > 0)
                {
                    _DTSrv.AddOrUpdate(objNewList);
                }
                // Deletions run after the saves, using ids collected outside this method.
                if (IdDelete.Count>0)
                {
                    _DTSrv.Delete(IdDelete);
                }
                // issaved is set only after both the save and the delete have succeeded.
                issaved = true;
                // check starts the status as THEM and is set true after a successful save, so
                // every later save through this control records SUA.
                _ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? (int)EIKyKeKhai.SUA : (int)EIKyKeKhai.THEM);
                check = true;
            }
            catch (Exception ex)
            {
                // If a step throws before issaved is set, both flags keep their earlier values.
                ex.ShowException();
                return false;
            }
            return true;

        }
    }
}
