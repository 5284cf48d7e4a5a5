/*
 * Saves and deletes one D02TS 595 declaration, keyed by IdRef. It handles a master record holding
 * counts, detail rows taken from the grid's DataTable, and the member list. SaveTemporary runs
 * SaveDetail and then SaveMaster, and reloads only when both return true. SaveDetail turns each
 * non-deleted row into an entity, normalizes it through SetValue, sends new and changed rows in
 * one call, then saves members and updates the declaration's status using the shared check flag.
 * Delete removes master and detail in one stateless-session transaction, and removes members only
 * after that commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using vBHXH.Base;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveMaster()
        {
            try
            {
                // An existing master for IdRef is reused. A freshly built one reaches CreateNew
                // through the ID check at the end.
                hs_D02TS_595_ms ms = _hsD02Ts595MsSrv.Get(IdRef.ToString()) ?? new hs_D02TS_595_ms();
                ms.IdRef = int.Parse(IdRef);
                ms.So = Dot.ToString();
                ms.Thang = Thang.ToString();
                ms.Nam = Nam.ToString();
                int soluongHS = 0;
                int sotoBIA = 0;
                int sotoROI = 0;
                // While the user has not typed a count by hand, it is recounted from the grid. For
                // example, three rows whose ID_Check cell reads 1 give 3.
                if (dasua == false)
                {
                    txtsotheBHYT.Value = ugDanhSach.Rows.AsEnumerable().Where(
                        x => Utils.ConvertProcess.ToInt(x.Cells[_mapName.NameProperty(c => c.ID_Check)].Text) == 1
                    ).Count();
                }

                if (daSuaToBia == false)
                {
                    txtToBia.Value = ugDanhSach.Rows.AsEnumerable().Where(
                        x => Utils.ConvertProcess.ToInt(x.Cells["ID_Check_Bia"].Text) == 1
                    ).Count();
                }
                if (daSuaToRoi == false)
                {
                    txtToRoi.Value = ugDanhSach.Rows.AsEnumerable().Where(
                        x => Utils.ConvertProcess.ToInt(x.Cells["ID_Check_Roi"].Text) == 1
                    ).Count();
                }

                // The counts are read back from the editors, so a manually typed value is stored
                // whenever its edited flag is true.
                soluongHS = ConvertProcess.ToInt(txtsotheBHYT.Value);
                sotoBIA = ConvertProcess.ToInt(txtToBia.Value);
                sotoROI = ConvertProcess.ToInt(txtToRoi.Value);

                ms.SoTheBHYT = soluongHS.ToString();
                ms.SoToBiaSoBHXH = sotoBIA.ToString();
                ms.SoToRoiSoBHXH = sotoROI.ToString();
                // The flags are stored as the text of a bool, "True" or "False".
                ms.DaSuaToRoi = daSuaToRoi.ToString();
                ms.DaSuaToBia = daSuaToBia.ToString();
                if (ms.ID <= 0)
                    _hsD02Ts595MsSrv.CreateNew(ms);
                else
                    _hsD02Ts595MsSrv.Update(ms);
            }
            catch (Exception ex)
            {
                // Failures are shown to the user here, so SaveTemporary adds no message of its own
                // when only the master fails.
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTemporary()
        {
            // SaveDetail runs before SaveMaster. LoadDetail runs last, only when both succeeded,
            // so the grid shows what was just stored.
            check = false;
            // Both saves run even if the detail save fails; the master is still written in that
            // case.
            bool detailSaved = SaveDetail();
            bool masterSaved = SaveMaster();
            if (detailSaved && masterSaved)
                LoadDetail();
            else if (!detailSaved)
                ZMessageNotify.OkError("Lưu dữ liệu không thành công", MainResource.textCaption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_D02TS_595_dt> ts595List = new List<hs_D02TS_595_dt>();
                List<hs_D02TS_595_dt> uolist = new List<hs_D02TS_595_dt>();
                // The grid must be bound to a DataTable. Rows marked XoaDong are skipped entirely.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (var item in _tableNhanSu.AsEnumerable().Where(x => x.Field<Boolean>("XoaDong") == false))
                {
                    hs_D02TS_595_dt ts595 = new hs_D02TS_595_dt();
                    PropertyDefault<hs_D02TS_595_dt> defaults = new PropertyDefault<hs_D02TS_595_dt>();
                    defaults.Add(c => c.IdRef, int.Parse(IdRef));
                    ts595 = DataTableProcess.CreateEntity(item, defaults, new string[] { null, _mapName.NameProperty(c => c.CT01), _mapName.NameProperty(c => c.XuatTK01) });
                    // A row without ID_D02 gets a new key generated against listkey. The key is
                    // added to listkey so later rows cannot reuse it, and the row's XuatTK01 cell
                    // is set to true in the table.
                    if (ConvertProcess.IsNullOrEmpty(ts595.ID_D02))
                    {
                        string nn = RanDomGuid(listkey);
                        listkey.Add(nn);
                        ts595.ID_D02 = nn;
                        item[_mapName.NameProperty(c => c.XuatTK01)] = true;
                    }
                    // An existing row is resent only when XuatTK01 is true, and a new row only
                    // when HoTen is filled. A row meeting neither is not sent. The cast needs a
                    // non-null bool in that cell.
                    if (ts595.ID > 0 && (bool)item[_mapName.NameProperty(c => c.XuatTK01)])
                    {
                        SetValue(ts595);
                        uolist.Add(ts595); // Cap nhat hs 
                    }
                    else if (ts595.ID <= 0 && !ConvertProcess.IsNullOrEmpty(ts595.HoTen))
                    {
                        SetValue(ts595);
                        ts595List.Add(ts595); // Them mowis 
                    }
                    // This default is set after the entity was added to a list, and it reaches the
                    // save call through that same entity object.
                    if (ConvertProcess.IsNullOrEmpty(ts595.XuatTK01))
                    {
                        ts595.XuatTK01 = "2";
                    }
                }
                // Updated rows follow the new ones, so one AddUpdateDelete call with IdDelete
                // handles both.
                if (uolist.Count > 0)
                    ts595List.AddRange(uolist); // Gop thanh mot danh sach de goi mot lan Update
                if (ts595List != null)
                    _hsD02Ts595DTSrv.AddUpdateDelete_20160321(ts595List, IdDelete);
                if (listThanhVien.Count > 0)
                {
                    // Members not yet stored (ID 0) are tied to this declaration before saving.
                    foreach (var items in listThanhVien.Where(x => x.ID == 0))
                    {
                        items.IdRef = int.Parse(IdRef);
                    }
                }
                // xóa  đồng
                if (listID != null && listID.Count > 0)
                {
                    foreach (var item in listID)
                    {
                        _thanhvienSrv.DeleteById(item);
                    }
                }
                // Zero IDs are dropped from the delete list. The list is then reset so the same
                // members are not deleted again on the next save.
                DanhSachTVDelete.RemoveAll(t => t == 0);
                _thanhvienSrv.AddUpdateDelete(listThanhVien, DanhSachTVDelete);
                DanhSachTVDelete = new List<int>();
                issaved = true;
                // The status is 2 when SaveTemporary cleared check, and 1 on later calls, because
                // check is set true right after.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                return true;
            }
            catch (Exception ex)
            {
                // Errors are only logged here; SaveTemporary shows the failure message.
                log2File.WriteLog(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValue(hs_D02TS_595_dt hs)
        {
            // A TienLuong with a comma is rounded to three decimals, and trailing zeros and then
            // the comma are trimmed. For example, under a comma-decimal culture "7,000" becomes
            // "7," and then "7".
            if (hs.TienLuong.IsNotNullOrEmpty() && hs.TienLuong.Contains(","))

            {
                hs.TienLuong = !hs.TienLuong.StrIsNullOrEmpty() ? Math.Round(hs.TienLuong.ToDecimal(), 3).ToString() : hs.TienLuong;
                if (hs.TienLuong.Contains(","))
                {
                    hs.TienLuong = hs.TienLuong.TrimEnd('0').TrimEnd(',');
                }
            }
            // For STT 211, 221 or 231, an empty TienLuong is stored as "000".
            if ((hs.STT == 231 || hs.STT == 211 || hs.STT == 221) && ConvertProcess.IsNullOrEmpty(hs.TienLuong))
            {
                hs.TienLuong = "000";
            }
            // PhuCapCV keeps two decimals. The other allowances and MucDong are rounded to whole
            // numbers, and empty values stay unchanged.
            hs.PhuCapCV = hs.PhuCapCV.IsNotNullOrEmpty() ? Math.Round(vBHXH.Utils.ConvertProcess.ToDecimal(hs.PhuCapCV), 2).ToString() : hs.PhuCapCV;
            hs.PhuCapTNNghe = hs.PhuCapTNNghe.IsNotNullOrEmpty() ? Math.Round(vBHXH.Utils.ConvertProcess.ToDecimal(hs.PhuCapTNNghe), 0).ToString() : hs.PhuCapTNNghe;
            hs.PhuCapTNVK = hs.PhuCapTNVK.IsNotNullOrEmpty() ? Math.Round(vBHXH.Utils.ConvertProcess.ToDecimal(hs.PhuCapTNVK), 0).ToString() : hs.PhuCapTNVK;
            hs.PhuCapLuong = hs.PhuCapLuong.IsNotNullOrEmpty() ? Math.Round(vBHXH.Utils.ConvertProcess.ToDecimal(hs.PhuCapLuong), 0).ToString() : hs.PhuCapLuong;
            hs.PhuCapBoSung = hs.PhuCapBoSung.IsNotNullOrEmpty() ? Math.Round(vBHXH.Utils.ConvertProcess.ToDecimal(hs.PhuCapBoSung), 0).ToString() : hs.PhuCapBoSung;
            hs.MucDong = hs.MucDong.IsNotNullOrEmpty() ? Math.Round(vBHXH.Utils.ConvertProcess.ToDecimal(hs.MucDong), 0).ToString() : hs.MucDong;
            hs.Ma_BV = !hs.Ma_BV.StrIsNullOrEmpty() ? CaseClass.GetValue(hs.Ma_BV) : "";
            hs.CCNS = hs.CCNS.StrIsNullOrEmpty() ? "" : hs.CCNS;
            // The birth date is reformatted according to CCNS, read as an integer, with an empty
            // CCNS normalized to "" first.
            hs.NgaySinh = vBHXH.Utils.ConvertProcess.ToStringByCCNS(hs.NgaySinh, vBHXH.Utils.ConvertProcess.ToInt(hs.CCNS));
            // An empty contribution rate defaults to "100".
            hs.TyleDong = hs.TyleDong.StrIsNullOrEmpty() ? "100" : hs.TyleDong;
            // Loai is kept only when LoaiShow matches an ID in lstLoai; otherwise it becomes "".
            var loai = vBHXH.Base.CaseClass.lstLoai.FirstOrDefault(item => item.ID == Utils.ConvertProcess.ToInt(hs.LoaiShow));
            hs.Loai = loai != null ? string.Format("{0}", loai.ID) : "";
            if (hs.ChucVu != null)
            {
                // A short numeric ChucVu (under five characters once trimmed) is treated as a
                // position ID and replaced by the first matching name. Any other text is kept, and
                // all values are trimmed.
                if (!string.IsNullOrEmpty(hs.ChucVu)
                    && hs.ChucVu.Trim().Length < 5)
                {
                    if (Utils.FormatProcess.IsNumberFormatVN(hs.ChucVu))
                    {
                        var chucvu = _chucvuSrv.Get_ByID(int.Parse(hs.ChucVu));
                        if (chucvu != null)
                        {
                            var cv = chucvu.FirstOrDefault();
                            if (cv != null)
                                hs.ChucVu = cv.Ten;
                        }
                    }
                }
                hs.ChucVu = hs.ChucVu.Trim();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            bool res = true;
            // Master and detail deletes share one session and transaction, so a failure in either
            // rolls both back and returns false.
            using (var ss = _hsD02Ts595DTSrv.SessonFactory.OpenStatelessSession())
            {
                using (var trans = ss.BeginTransaction())
                {
                    try
                    {
                        _hsD02Ts595MsSrv.DeleteAll(ss, int.Parse(IdRef));
                        _hsD02Ts595DTSrv.DeleteAll(ss, int.Parse(IdRef));
                        // Pending member deletions are dropped inside the transaction, because the
                        // member rows are removed wholesale afterwards.
                        DanhSachTVDelete = new List<int>();
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        FormatProcess.ShowException(ex);
                        res = false;
                    }
                }
            }
            // Members are deleted outside the transaction, only when the transaction was
            // committed.
            if (res)
                _thanhvienSrv.DeleteAll(int.Parse(IdRef));
            // The result is false only when the transaction failed. Errors from the member delete
            // are not caught here.
            return res;
        }
    }
}
