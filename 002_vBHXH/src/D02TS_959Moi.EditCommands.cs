/*
 * Saves, deletes, numbers and copies one declaration: a master record keyed by IdRef and the
 * detail rows shown in the ugDanhSach grid. SaveMaster writes the master and, when the card-count
 * box is empty, counts qualifying stored detail rows to fill it. SaveDetail turns edited grid rows
 * into detail entities, trims and caps their text, fills registration pay fields, and passes
 * inserts, updates and the shared IdDelete list to the service in one call. SaoChep rebuilds the
 * grid table from another declaration's details and queues replaced record IDs in IdDelete, which
 * the next SaveDetail consumes. Stt numbers editable rows within each group row, and Delete
 * removes master and details together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        #region Xử lý
        /// <summary>
        /// Loads the master for IdRef, or starts a new entity when none exists, then fills batch,
        /// month, year and card count before creating or updating it. Returns true even when an
        /// exception was caught and shown.
        /// </summary>
        protected override bool SaveMaster()
        {
            try
            {
                var ms = _hsD02Ts959MsSrv.Get(IdRef.ToString()) ?? new hs_D02TS_959_ms();
                ms.IdRef = Int32.Parse(IdRef);
                ms.So = txtDot.Text.Trim();
                ms.Thang = Thang + "";
                ms.Nam = Nam + "";
                // When the card-count box is empty, the count is taken from stored CAPBHYT detail
                // rows of this IdRef and batch whose PA is "CC", "MM" or "DT"; for rows with PA
                // "CC", "MM" and "XX" the count is 2, and with no rows it is 0.
                var socapmoi = 0;
                if (txtsotheBHYT.Text == "")
                {
                    _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.CAPBHYT);
                    if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0)
                    {
                        foreach (var item in _lstHsD02Ts959DTSaoChep)
                        {
                            if (!string.IsNullOrEmpty(item.PA))
                            {
                                if (item.PA.Equals("CC") || item.PA.Equals("MM") || item.PA.Equals("DT"))
                                {
                                    socapmoi = socapmoi + 1;
                                }
                            }
                        }
                    }
                    ms.SoTheBHYT = socapmoi.ToString();
                }
                else
                {
                    ms.SoTheBHYT = txtsotheBHYT.Text;
                }
                // An ID of zero or less means the master has not been stored yet, so it is created
                // rather than updated.
                if (ms.ID <= 0)
                    _hsD02Ts959MsSrv.CreateNew(ms);
                else _hsD02Ts959MsSrv.Update(ms);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// Walks the DataTable behind the grid, skipping group rows (IsColumnEdit false) and rows
        /// whose ID cell is empty, and builds one detail entity per remaining row with IdRef
        /// preset. Returns true even when an exception was caught and shown.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var ins = new List<hs_D02TS_959_dt>();
                var ups = new List<hs_D02TS_959_dt>();
                _tableNhanSu = (DataTable)(ugDanhSach.DataSource);
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    if (!CheckEnumD02TS959.IsColumnEdit(row)) continue;
                    if (string.IsNullOrEmpty(row["ID"].ToString()))
                        continue;
                    var propertyDefault = new PropertyDefault<hs_D02TS_959_dt>();
                    propertyDefault.Add(p => p.IdRef, Int32.Parse(IdRef));
                    var item = DataTableProcess.CreateEntity(row, propertyDefault, new string[] { null, _mapName.NameProperty(p => p.STT_CT01), "CHECK" });
                    item.DotTrongThang = txtDot.Text;
                    // Each district and ward lookup field is replaced by its GetValue() result,
                    // and a null one becomes an empty string.
                    item.NOIKHAIQUANHUYEN = item.NOIKHAIQUANHUYEN != null ? item.NOIKHAIQUANHUYEN.GetValue() : "";
                    item.HOKHAUQUANHUYEN = item.HOKHAUQUANHUYEN != null ? item.HOKHAUQUANHUYEN.GetValue() : "";
                    item.DIACHIQUANHUYEN = item.DIACHIQUANHUYEN != null ? item.DIACHIQUANHUYEN.GetValue() : "";
                    item.NOIKHAIPHUONGXA = item.NOIKHAIPHUONGXA != null ? item.NOIKHAIPHUONGXA.GetValue() : "";
                    item.HOKHAUPHUONGXA = item.HOKHAUPHUONGXA != null ? item.HOKHAUPHUONGXA.GetValue() : "";
                    item.DIACHIPHUONGXA = item.DIACHIPHUONGXA != null ? item.DIACHIPHUONGXA.GetValue() : "";
                    item.MA_BV = item.MA_BV != null ? item.MA_BV.GetValue() : "";
                    // Each text field below follows one rule: null becomes "", otherwise the value
                    // is trimmed and cut to a maximum length (250 for most, 50 for SoTheBHYT and
                    // SOCMND, 500 for NoiDungThayDoi and TaiLieuKemTheo). A value 260 characters
                    // long after trimming keeps its first 250.
                    if (item.CT02 == null)
                        item.CT02 = "";
                    else item.CT02 = (item.CT02 != null && item.CT02.Trim().Length > 250) ? item.CT02.Trim().Substring(0, 250) : item.CT02.Trim();
                    if (item.CT03 == null)
                        item.CT03 = "";
                    else item.CT03 = (item.CT03 != null && item.CT03.Trim().Length > 250) ? item.CT03.Trim().Substring(0, 250) : item.CT03.Trim();
                    if (item.DIACHI == null)
                        item.DIACHI = "";
                    else item.DIACHI = (item.DIACHI != null && item.DIACHI.Trim().Length > 250) ? item.DIACHI.Trim().Substring(0, 250) : item.DIACHI.Trim();
                    if (item.ChucVu == null)
                        item.ChucVu = "";
                    else item.ChucVu = (item.ChucVu != null && item.ChucVu.Trim().Length > 250) ? item.ChucVu.Trim().Substring(0, 250) : item.ChucVu.Trim();
                    if (item.HOKHAU == null)
                        item.HOKHAU = "";
                    else item.HOKHAU = (item.HOKHAU != null && item.HOKHAU.Trim().Length > 250) ? item.HOKHAU.Trim().Substring(0, 250) : item.HOKHAU.Trim();
                    if (item.GhiChu == null)
                        item.GhiChu = "";
                    else item.GhiChu = (item.GhiChu != null && item.GhiChu.Trim().Length > 250) ? item.GhiChu.Trim().Substring(0, 250) : item.GhiChu.Trim();
                    if (item.SoTheBHYT == null)
                        item.SoTheBHYT = "";
                    else item.SoTheBHYT = (item.SoTheBHYT != null && item.SoTheBHYT.Trim().Length > 50) ? item.SoTheBHYT.Trim().Substring(0, 50) : item.SoTheBHYT.Trim();
                    if (item.NoiDungThayDoi == null)
                        item.NoiDungThayDoi = "";
                    else item.NoiDungThayDoi = (item.NoiDungThayDoi != null && item.NoiDungThayDoi.Trim().Length > 500) ? item.NoiDungThayDoi.Trim().Substring(0, 500) : item.NoiDungThayDoi.Trim();
                    if (item.NOICAP == null)
                        item.NOICAP = "";
                    else item.NOICAP = (item.NOICAP != null && item.NOICAP.Trim().Length > 250) ? item.NOICAP.Trim().Substring(0, 250) : item.NOICAP.Trim();
                    if (item.SOCMND == null)
                        item.SOCMND = "";
                    else item.SOCMND = (item.SOCMND != null && item.SOCMND.Trim().Length > 50) ? item.SOCMND.Trim().Substring(0, 50) : item.SOCMND.Trim();
                    if (item.NoiCapSoBHXH == null)
                        item.NoiCapSoBHXH = "";
                    else item.NoiCapSoBHXH = (item.NoiCapSoBHXH != null && item.NoiCapSoBHXH.Trim().Length > 250) ? item.NoiCapSoBHXH.Trim().Substring(0, 250) : item.NoiCapSoBHXH.Trim();
                    if (item.NOIKHAI == null)
                        item.NOIKHAI = "";
                    else item.NOIKHAI = (item.NOIKHAI != null && item.NOIKHAI.Trim().Length > 250) ? item.NOIKHAI.Trim().Substring(0, 250) : item.NOIKHAI.Trim();
                    if (item.TaiLieuKemTheo == null)
                        item.TaiLieuKemTheo = "";
                    else item.TaiLieuKemTheo = (item.TaiLieuKemTheo != null && item.TaiLieuKemTheo.Trim().Length > 500) ? item.TaiLieuKemTheo.Trim().Substring(0, 500) : item.TaiLieuKemTheo.Trim();
                    if (item.CT53 == null)
                        item.CT53 = "";
                    else item.CT53 = (item.CT53 != null && item.CT53.Trim().Length > 250) ? item.CT53.Trim().Substring(0, 250) : item.CT53.Trim();
                    // A missing, empty or "0" MucTienDong takes MucDong, or "0" when MucDong is
                    // null.
                    if (item.MucTienDong == null || string.IsNullOrEmpty(item.MucTienDong) || item.MucTienDong.Equals("0"))
                    {
                        item.MucTienDong = item.MucDong ?? "0";
                    }
                    //thm dieu kien dd thay doi, GIam và BraveRixDung
                    if (!item.STT.ToString().Equals("60") && (!(thutuc != D02TS959Enum_ThuTuc.ThuTucBaoGiam && thutuc != D02TS959Enum_ThuTuc.ThayDoiDKDong) || (thutuc == D02TS959Enum_ThuTuc.BraverixDungDongHuuTri)))
                    {

                        // Reached only when STT is not 60 and the procedure is ThuTucBaoGiam or
                        // ThayDoiDKDong (the double negation above reduces to that), or is
                        // BraverixDungDongHuuTri.
                        if (item.MucDong != null && !string.IsNullOrEmpty(item.MucDong) && !item.MucDong.Equals("0"))
                        {
                            // The registered pay fields are filled from MucDong and the allowances
                            // only when ML_DK is still empty or "0"; an ML_DK already set keeps
                            // all _DK fields as they are, and null allowances leave their _DK
                            // field untouched.
                            if (item.ML_DK == null || string.IsNullOrEmpty(item.ML_DK) || item.ML_DK.Equals("0"))
                            {
                                item.ML_DK = item.MucDong; //tiền lương đóng
                                if (item.PhuCapCV != null)
                                    item.PC1_DK = item.PhuCapCV; //Phụ cấp chức vụ
                                if (item.PhuCapTNVK != null)
                                    item.PC2_DK = item.PhuCapTNVK; //Phụ cấp thâm niên vượt khung
                                if (item.PhuCapTNN != null)
                                    item.PC3_DK = item.PhuCapTNN; //Phụ cấp thâm niên nghề
                                if (item.PhuCapKhac != null)
                                    item.PCLuong_DK = item.PhuCapKhac; //Phụ cấp khác trong lương
                                if (item.CT20 != null)
                                    item.PCBS_DK = item.CT20; //Phụ cấp thu hút
                            }
                        }
                    }

                    if (item.CT04 != null)
                    {
                        // A CT04 shorter than 5 characters that passes IsNumberFormatVN is treated
                        // as a position ID and replaced by the Ten of the first matching position;
                        // for example "12" becomes the name of position 12. Longer or non-numeric
                        // text, or an ID with no match, stays unchanged.
                        if (!string.IsNullOrEmpty(item.CT04) && item.CT04.Trim().Length < 5)
                        {
                            if (FormatProcess.IsNumberFormatVN(item.CT04))
                            {
                                var plans = _iNsChucvuService.Get_ByID(int.Parse(item.CT04));
                                if (plans != null)
                                {
                                    var plan = plans.FirstOrDefault();
                                    if (plan != null) item.CT04 = plan.Ten;
                                }
                            }
                        }
                    }
                    // Stored rows are sent only when their CHECK cell is true, new rows only when
                    // CT02 is non-blank; stored rows left unchecked are not sent.
                    if (item.ID > 0 && (bool)row["CHECK"] == true)
                        ups.Add(item);
                    else if (item.ID <= 0)
                    {
                        if (item.CT02 != null && !string.IsNullOrEmpty(item.CT02.Trim()))
                            ins.Add(item);
                    }
                }
                // Updates are appended to the insert list so one service call handles both
                // together with the IDs queued in IdDelete.
                if (ups != null)
                    ins.AddRange(ups);
                if (ins != null)
                    _hsD02Ts959DTSrv.AddUpdateDelete_20160321(ins, IdDelete);
                // ClickSave is set only when every step above completed without an exception.
                ClickSave = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// Clears the card-count box and ClickSave, then deletes master and detail records for
        /// IdRef inside one stateless session opened from the detail service's factory and disposed
        /// at the end. Returns false only when an exception was caught.
        /// </summary>
        protected override bool Delete()
        {
            bool deleteOk = true;
            txtsotheBHYT.Value = "";
            ClickSave = false;
            try
            {
                using (var session = _hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
                {
                    _hsD02Ts959MsSrv.DeleteAll(session, Int32.Parse(IdRef));
                    _hsD02Ts959DTSrv.DeleteAll(session, Int32.Parse(IdRef));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                deleteOk = false;
            }
            return deleteOk;
        }
        /// <summary>
        /// Group rows (IsColumnEdit false) reset the counter, supply their STT_CT01 text as the
        /// prefix, and are made disabled and bold; editable rows get "prefix; N1", "prefix; N2" and
        /// so on. For a group row "A" followed by two editable rows the result is "A; N1" and "A;
        /// N2"; editable rows before any group row get "N1", "N2".
        /// </summary>
        protected override void Stt()
        {
            try
            {
                var rowCount = ugDanhSach.Rows.Count;
                if (!(rowCount > 0)) return;
                var i = 0;
                var codequan = "";

                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    if (CheckEnumD02TS959.IsColumnEdit(row))
                    {
                        i++;
                        row.Cells[_mapName.NameProperty(p => p.STT_CT01)].Value = !string.IsNullOrEmpty(codequan) ? string.Format("{0}; N{1}", codequan, i.ToString()) : string.Format("N{0}", i.ToString());
                    }
                    else
                    {
                        i = 0;
                        codequan = row.Cells[_mapName.NameProperty(p => p.STT_CT01)].Value + "";
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
                // Clears any row selection left after the cells were rewritten.
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Adds a grid row, then sends a Home keystroke to the focused control. Returns true
        /// whether or not an exception occurred.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                SendKeys.Send("{home}");
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Keyboard insert goes through InsertRow, so it shares its behaviour and its always-true
        /// result.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {
                var b = InsertRow();
                return b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Removes the current row from ugDanhSach through DeleteUltraGridRow; returns true even
        /// when an exception was caught and shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Phuong thuc cho phep sao chep thong tin tren mot ban ghi
        /// bao tang cong hoac phat sinh da co. Hon che viec nhap tren tung form
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            // The Closed handler is attached before the modal ShowDialog call so it runs when the
            // copy dialog is closed.
            var frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }
        // idrefSaoChep id bao tang, giam
        void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // The card count is copied from the source master when one exists with a positive ID,
            // otherwise the box is cleared.
            var ms = _hsD02Ts959MsSrv.Get(idrefSaoChep.ToString());
            if (ms != null && ms.ID > 0)
            {
                txtsotheBHYT.Text = ms.SoTheBHYT;
            }
            else
            {
                txtsotheBHYT.Text = "";
            }
            // oldTable keeps the grid's current table before _tableNhanSu is replaced with an
            // empty table from GetTable; when khongXoa is false its stored rows are queued for
            // deletion at the end.
            var oldTable = (DataTable)(ugDanhSach.DataSource);
            _tableNhanSu = GetTable();
            // With no CAPBHYT details in the source declaration a warning is shown and the method
            // returns, leaving the grid's data source unchanged.
            _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(idrefSaoChep, D02TSLoai.CAPBHYT);
            if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0)
            {
                var table = (DataTable)(ugDanhSach.DataSource);
                // Template rows stored under IdRef -1 for _loai set the layout of the new table:
                // each non-editable template row becomes a group row with ID 0, and each editable
                // slot receives matching source rows.
                var lstDataDotNayDtSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                if (lstDataDotNayDtSaoChep != null && lstDataDotNayDtSaoChep.Count > 0)
                    foreach (var item in lstDataDotNayDtSaoChep)
                    {
                        var dsTsEnum = (D02TS959Enum)item.STT;
                        if (CheckEnumD02TS959.IsColumnEdit(dsTsEnum))
                        {
                            // The template row's ID is zeroed so a template added to the table is
                            // saved as a new record.
                            item.ID = 0;
                            if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0 && _lstHsD02Ts959DTSaoChep.Where(p => p.STT == (int)dsTsEnum).ToList().Count > 0)
                            {
                                // Each source row with the same STT is added as a new row with ID
                                // 0 and a fresh Guid in CT50, but only once the new table already
                                // holds a row.
                                if (_tableNhanSu.Rows.Count >= 1)
                                {
                                    var rows = _lstHsD02Ts959DTSaoChep.Where(p => p.STT == (int)dsTsEnum).ToList();
                                    foreach (var a in rows)
                                    {
                                        var b = DataTableProcess.CreateRow(_tableNhanSu, a);
                                        b["ID"] = 0;
                                        b[_mapName.NameProperty(p => p.CT50)] = Guid.NewGuid();
                                        _tableNhanSu.Rows.Add(b);
                                    }
                                }

                            }
                            // With khongXoa true, every current grid row whose CT02 is non-empty
                            // is copied column by column into the new table; this runs for each
                            // editable template row.
                            if (khongXoa == true && table.AsEnumerable().Any(p => p["CT02"] + "" != "") && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (DataRow a in table.AsEnumerable().Where(p => p["CT02"] + "" != "").CopyToDataTable().Rows)
                                {
                                    var b = _tableNhanSu.NewRow();
                                    foreach (DataColumn r in b.Table.Columns)
                                    {
                                        b[r.ColumnName] = a[r.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(b);
                                }
                            }
                            else
                            {
                                // Otherwise the stored IDs of current rows with empty CT02 are
                                // queued in IdDelete, and the template row is added as an empty
                                // slot.
                                foreach (DataRow a in table.AsEnumerable().Where(p => p["CT02"] + "" == "").CopyToDataTable().Rows)
                                {
                                    if ((int)a["ID"] > 0) IdDelete.Add((int)a["ID"]);

                                }
                                _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, item));
                            }
                        }
                        else
                        {
                            var a = DataTableProcess.CreateRow(_tableNhanSu, item);
                            a["ID"] = 0;
                            _tableNhanSu.Rows.Add(a);
                        }
                    }
                // The new table is bound and numbered by Stt before the ChangeData event, if
                // subscribed, is raised with d02Change.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
                if(ChangeData != null)ChangeData(ugDanhSach, d02Change);
            }
            else
            {
                ZMessageNotify.Ok(AlertResource.Warning_EmptyData, "Thông báo");
                return;
            }
            if (khongXoa)
            {
                var cloneTable = (DataTable)(ugDanhSach.DataSource);
                _tableNhanSu.Merge(cloneTable);
            }
            else
            {
                // When not keeping existing rows, every old row with a positive ID is queued in
                // IdDelete so the next SaveDetail removes the replaced records.
                foreach (DataRow r in oldTable.Rows)
                {
                    if ((int)r["ID"] > 0) IdDelete.Add((int)r["ID"]);

                }
            }
            // After the final rebinding, loadlist runs once for each grid row, and then doimau
            // runs once.
            ugDanhSach.DataSource = _tableNhanSu;
            foreach (UltraGridRow r in ugDanhSach.Rows)
            {
                loadlist(r);
            }
            doimau();
        }
    }

}
