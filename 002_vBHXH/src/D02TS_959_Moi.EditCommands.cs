/*
 * Saves, deletes and renumbers a grid-backed form that stores one master record and a set of
 * detail records, both keyed by IdRef. SaveMaster loads or creates the master and fills it from
 * the form fields plus a detail count. SaveDetail turns each editable grid row into a detail
 * entity, normalizes its text, and sends new and edited rows, together with IdDelete, through one
 * service call. Delete removes master and details for IdRef in one transaction, and Stt renumbers
 * the grid. IdRef, txtDot, ugDanhSach and CheckClickSave are shared across these methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

using log4net;

using nhibernateCor.Domain;
using nhibernateCor.IService;

using sdenum;

using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveMaster()
        {

            try
            {
                // When no master exists for IdRef, a fresh entity is used, and the ID check
                // further down then chooses CreateNew instead of Update.
                hs_D02TS_959_ms hsD02TS959Ms = _hsD02Ts959MsSrv.Get((IdRef).ToString(System.Globalization.CultureInfo.InvariantCulture)) ??
                                   new hs_D02TS_959_ms();
                // int.Parse throws if IdRef is not an integer; the catch below shows the error and
                // returns false.
                hsD02TS959Ms.IdRef = int.Parse(IdRef);
                hsD02TS959Ms.So = txtDot.Text.Trim();
                hsD02TS959Ms.Thang = Thang.ToString();
                hsD02TS959Ms.Nam = Nam.ToString();
                int giaTriso = 0;
                // With dasua set, the count is read from the txtsotheBHYT text box, where
                // non-numeric text throws into the catch. Otherwise it is recomputed from the
                // stored details for this IdRef, the txtDot period and D02TSLoai.TangGiam.
                if (dasua)
                {
                    if (txtsotheBHYT.Text != null && !string.IsNullOrEmpty(txtsotheBHYT.Text.Trim()))
                    {
                        giaTriso = int.Parse(txtsotheBHYT.Text);
                    }
                }
                else
                {
                    // The fetched list is kept in the shared _lstHsD02Ts959DTSaoChep field and
                    // replaced on each save.
                    _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.TangGiam);
                    if (_lstHsD02Ts959DTSaoChep!=null&&_lstHsD02Ts959DTSaoChep.Count>0)
                    {
                        // Counts only rows whose trimmed CT02 is not empty; for example, rows with
                        // CT02 "A", " " and "B" give 2.
                        giaTriso = _lstHsD02Ts959DTSaoChep.Count(z => z.CT02.Trim() != "");
                    }
                }
                hsD02TS959Ms.SoTheBHYT = giaTriso.ToString();
                // An ID of zero or less marks a master that has not been persisted yet.
                if (hsD02TS959Ms.ID <= 0)
                    _hsD02Ts959MsSrv.CreateNew(hsD02TS959Ms);
                else
                    _hsD02Ts959MsSrv.Update(hsD02TS959Ms);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            try
            {
                var lstNew = new List<hs_D02TS_959_dt>();
                var lstEdit = new List<hs_D02TS_959_dt>();
                // Works on the DataTable behind the grid, so the rows read here are DataRows and
                // not UltraGridRows.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow dr in _tableNhanSu.Rows)
                {
                    // Rows rejected by IsColumnEdit are skipped, as are rows with an empty CT02.
                    // The rejected rows are the same kind that Stt locks and bolds.
                    if (!CheckEnumD02TS959.IsColumnEdit(dr) || String.IsNullOrEmpty(dr["CT02"].ToString())) continue;
                    var pd = new PropertyDefault<hs_D02TS_959_dt>();
                    pd.Add(z => z.IdRef, int.Parse(IdRef));
                    // Builds the entity from the DataRow. It passes IdRef as a default value and
                    // gives the names of the STT_CT01 and YCS columns.
                    var hsKykhai = dr.CreateEntity(pd, null, _mapName.NameProperty(z => z.STT_CT01), "YCS");
                    hsKykhai.DotTrongThang = txtDot.Text;
                    // When set, the location fields and MA_BV are passed through GetValue; when
                    // null they become empty strings, so none of them is saved as null.
                    hsKykhai.HuyenKS = hsKykhai.HuyenKS != null ? hsKykhai.HuyenKS.GetValue() : "";
                    hsKykhai.HOKHAUQUANHUYEN = hsKykhai.HOKHAUQUANHUYEN != null ? hsKykhai.HOKHAUQUANHUYEN.GetValue() : "";
                    hsKykhai.DIACHIQUANHUYEN = hsKykhai.DIACHIQUANHUYEN != null ? hsKykhai.DIACHIQUANHUYEN.GetValue() : "";
                    hsKykhai.XaKS = hsKykhai.XaKS != null ? hsKykhai.XaKS.GetValue() : "";
                    hsKykhai.HOKHAUPHUONGXA = hsKykhai.HOKHAUPHUONGXA != null ? hsKykhai.HOKHAUPHUONGXA.GetValue() : "";
                    hsKykhai.DIACHIPHUONGXA = hsKykhai.DIACHIPHUONGXA != null ? hsKykhai.DIACHIPHUONGXA.GetValue() : "";
                    hsKykhai.MA_BV = hsKykhai.MA_BV != null ? hsKykhai.MA_BV.GetValue() : "";
                    // Free-text fields are trimmed, and null becomes an empty string.
                    hsKykhai.CT02 = hsKykhai.CT02 == null ? "" : hsKykhai.CT02.Trim();
                    hsKykhai.CT03 = hsKykhai.CT03 == null ? "" : hsKykhai.CT03.Trim();
                    hsKykhai.DIACHI = hsKykhai.DIACHI == null ? "" : hsKykhai.DIACHI.Trim();
                    hsKykhai.HOKHAU = hsKykhai.HOKHAU == null ? "" : hsKykhai.HOKHAU.Trim();
                    hsKykhai.GhiChu = hsKykhai.GhiChu == null ? "" : hsKykhai.GhiChu.Trim();
                    hsKykhai.SoTheBHYT = hsKykhai.SoTheBHYT == null ? "" : hsKykhai.SoTheBHYT.Trim();
                    hsKykhai.NoiDung = hsKykhai.NoiDung == null ? "" : hsKykhai.NoiDung.Trim();
                    hsKykhai.NOICAP = hsKykhai.NOICAP == null ? "" : hsKykhai.NOICAP.Trim();
                    hsKykhai.TaiLieuKemTheo = hsKykhai.TaiLieuKemTheo == null ? "" : hsKykhai.TaiLieuKemTheo.Trim();
                    hsKykhai.CT53 = hsKykhai.CT53 == null ? "" : hsKykhai.CT53.Trim();
                    hsKykhai.SOCMND = hsKykhai.SOCMND == null ? "" : hsKykhai.SOCMND.Trim();
                    // When PA is set and the note is still empty, the note is filled from
                    // CaseClass.GetTendm_PhuongAn(PA). A note the user typed is kept.
                    if (hsKykhai.PA != null && !string.IsNullOrEmpty(hsKykhai.PA))
                    {
                        if (hsKykhai.GhiChu == null || hsKykhai.GhiChu == "")
                        {
                            hsKykhai.GhiChu = CaseClass.GetTendm_PhuongAn(hsKykhai.PA);
                        }
                    }

                    // Applies only to rows whose STT text is "01". When MucDong holds a value
                    // other than "KHONG" and ML_DK is empty or "KHONG", ML_DK takes MucDong and
                    // PC1_DK to PC3_DK take the three PhuCap values; a null PhuCap leaves its
                    // PC_DK unchanged.
                    if (hsKykhai.STT.ToString().Equals("01"))
                    {
                        if (hsKykhai.MucDong != null && !string.IsNullOrEmpty(hsKykhai.MucDong) && !hsKykhai.MucDong.Equals("KHONG"))
                        {
                            if (hsKykhai.ML_DK == null || string.IsNullOrEmpty(hsKykhai.ML_DK) || hsKykhai.ML_DK.Equals("KHONG"))
                            {
                                hsKykhai.ML_DK = hsKykhai.MucDong;
                                if (hsKykhai.PhuCapCV != null) hsKykhai.PC1_DK = hsKykhai.PhuCapCV;
                                if (hsKykhai.PhuCapTNVK != null) hsKykhai.PC2_DK = hsKykhai.PhuCapTNVK;
                                if (hsKykhai.PhuCapTNN != null) hsKykhai.PC3_DK = hsKykhai.PhuCapTNN;
                            }
                        }
                    }
                    if (hsKykhai.CT04 != null)
                    {
                        // A short numeric CT04 is treated as an ID and replaced by the Ten of the
                        // first matching ns_chucvu. For example, "12" becomes the name of record
                        // 12, while text of five or more characters is kept as typed.
                        if (!String.IsNullOrEmpty(hsKykhai.CT04) && hsKykhai.CT04.Trim().Length < 5)
                        {
                            if (FormatProcess.IsNumberFormatVN(hsKykhai.CT04))
                            {
                                var lstdm = _iNsChucvuService.Get_ByID(int.Parse(hsKykhai.CT04));
                                if (lstdm != null)
                                {
                                    ns_chucvu dm = lstdm.FirstOrDefault();
                                    if (dm != null)
                                        hsKykhai.CT04 = dm.Ten;
                                }
                            }
                        }
                        hsKykhai.CT04 = hsKykhai.CT04.Trim();
                    }

                    // An existing row (ID > 0) is saved only when its YCS column is true. A new
                    // row is saved only with a non-empty CT02, and existing rows with YCS false
                    // are not sent.
                    if (hsKykhai.ID > 0 && (bool)dr["YCS"]) lstEdit.Add(hsKykhai);
                    else if (hsKykhai.ID <= 0)
                    {
                        if (hsKykhai.CT02 != null && !String.IsNullOrEmpty(hsKykhai.CT02.Trim())) lstNew.Add(hsKykhai);
                    }
                }
                // Edited rows are appended after the new ones, so a single
                // AddUpdateDelete_20160321 call handles the inserts, the updates and the IDs in
                // IdDelete.
                if (lstEdit != null) lstNew.AddRange(lstEdit);
                if (lstNew != null)
                    _hsD02Ts959DTSrv.AddUpdateDelete_20160321(lstNew, IdDelete);

                // Set only after a successful detail save; Delete clears it again.
                CheckClickSave = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            return true;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            bool bOk = true;
            // Both deletes share one stateless session and one transaction, so the master and the
            // details are removed together or not at all.
            using (var sessionstateless = _hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
            {
                using (var tran = sessionstateless.BeginTransaction())
                {
                    try
                    {
                        _hsD02Ts959MsSrv.DeleteAll(sessionstateless, int.Parse(IdRef));
                        _hsD02Ts959DTSrv.DeleteAll(sessionstateless, int.Parse(IdRef));
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // On failure the transaction is rolled back, the error is shown and false
                        // is returned; the using blocks dispose the session and transaction on
                        // both paths.
                        tran.Rollback();
                        FormatProcess.ShowException(ex, false);
                        bOk = false;
                    }
                }
            }


            // Cleared whether or not the delete succeeded.
            CheckClickSave = false;
            return bOk;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Stt()
        {
            try
            {

                // Walks the rows in order. A row that IsColumnEdit rejects resets the counter, and
                // its STT_CT01 becomes the prefix for the rows that follow. For example, a header
                // row "I" followed by two editable rows gives "I.1" and "I.2", while editable rows
                // before any header get "1" and "2".
                int isoDong = ugDanhSach.Rows.Count;

                if (isoDong > 0)
                {
                    int giatrido = 0;
                    string giatriold = "";
                    foreach (UltraGridRow row in ugDanhSach.Rows)
                    {
                        // Read before the cell may be overwritten; for header rows this value
                        // becomes the prefix.
                        string giatriso = row.Cells[_mapName.NameProperty(z => z.STT_CT01)].Value.ToString();
                        if (CheckEnumD02TS959.IsColumnEdit(row))
                        {
                            giatrido += 1;

                            row.Cells[_mapName.NameProperty(z => z.STT_CT01)].Value =
                                !string.IsNullOrEmpty(giatriold)
                                    ? string.Format("{0}.{1}", giatriold, giatrido.ToString(CultureInfo.InvariantCulture))
                                    : string.Format("{0}", giatrido.ToString(CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            giatrido = 0;
                            giatriold = giatriso;

                            foreach (UltraGridCell cell in row.Cells)
                            {
                                // Header rows are locked against editing and shown in bold.
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            }
                        }
                    }
                    // Clears the row selection once renumbering is done.
                    ugDanhSach.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so a failed renumber leaves the earlier rows
                // already changed.
                FormatProcess.ShowException(ex, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                // The End, Right and Enter keystrokes go to whichever control has focus after the
                // insert.
                SendKeys.Send(@"{End}{Right}{Enter}");
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                // Returns true on both paths; the exception is only shown to the user.
                return true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool KeyInsert()
        {
            try
            {
                // Delegates to InsertRow, which catches its own exceptions and returns true, so
                // this result is true.
                bool bOk = InsertRow();
                return bOk;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                // The base-class helper removes the row from ugDanhSach.
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            var frm = new FrmCopyData(loai, idref, kykekhai);
            // frm_Closed is subscribed before the modal ShowDialog call, so it runs when the copy
            // dialog closes; ShowDialog blocks until then.
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }
    }
}
