/*
 * Rebuilds the staff grid for the current IdRef and the batch typed in txtDot. Saved detail rows
 * are loaded first. Inside a stateless-session transaction, codes are checked against the
 * company's staff ID list: matching CT02 codes are deleted and MANN values are cleared, then the
 * rows are reloaded. Template rows loaded with IdRef -1 then drive the table: each template STT
 * gets copies of the saved rows with that STT, or one blank template row. The table is then
 * filtered, bound, recalculated and coloured, and change tracking is attached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    #region D02TSGroup

    public partial class D02TS_959Moi : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Load cac nhan vien thuoc cong ty
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // The IdRef text must parse as an int, or the outer catch reports the
                // FormatException and nothing is loaded.
                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.HOSONVHCCT);
                bool mnn = false, mNS = false;
                using (var session = _hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
                {
                    using (var tran = session.BeginTransaction())
                    {
                        try
                        {
                            if (_lstHsD02Ts959DTSaoChep != null)
                            {
                                var lstMaNhanSu = _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                                foreach (var d02Ts959Dt in _lstHsD02Ts959DTSaoChep)
                                {
                                    // Only CT02 values that contain "QuangNam" and are 36
                                    // characters long are checked; mnn is set from the staff list
                                    // only when that list is non-empty, and DeleteByMa runs when
                                    // mnn is false.
                                    if (!string.IsNullOrEmpty(d02Ts959Dt.CT02) && d02Ts959Dt.CT02.Contains("QuangNam") && d02Ts959Dt.CT02.Length == 36)
                                    {
                                        if (lstMaNhanSu != null && lstMaNhanSu.Count > 0)
                                        {
                                            mnn = lstMaNhanSu.Contains(d02Ts959Dt.CT02);
                                        }
                                        if (!mnn)
                                        {
                                            _hsD02Ts959DTSrv.DeleteByMa(session, d02Ts959Dt.CT02);
                                        }
                                    }
                                    // A MANN absent from the staff list is blanked; when the staff
                                    // list is null or empty, every non-empty MANN is blanked.
                                    if (d02Ts959Dt.MANN != null && !string.IsNullOrEmpty(d02Ts959Dt.MANN))
                                    {
                                        if (lstMaNhanSu != null && lstMaNhanSu.Count > 0)
                                        {
                                            mNS = !lstMaNhanSu.Contains(d02Ts959Dt.MANN);
                                            if (mNS)
                                            {
                                                _hsD02Ts959DTSrv.UpdateMaNN(session, d02Ts959Dt.ID, "");
                                            }
                                        }
                                        else
                                        {
                                            _hsD02Ts959DTSrv.UpdateMaNN(session, d02Ts959Dt.ID, "");
                                        }
                                    }
                                }
                                // Reloading after the commit lets the grid-building steps below
                                // see the rows as they are after the deletes and blanked codes.
                                tran.Commit();
                                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.HOSONVHCCT);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Rolling back undoes any deletes or updates already made in this
                            // loop; the rethrown exception reaches the outer catch, so the grid is
                            // not built.
                            tran.Rollback();
                            throw exception;
                        }
                    }
                }
                _tableNhanSu = GetTable();
                // Rows stored under IdRef -1 for _loai act as the template; each one's STT chooses
                // which saved rows are copied into the grid.
                List<nhibernateCor.Domain.hs_D02TS_959_dt> lstHsD02Ts959Dt = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                if (lstHsD02Ts959Dt != null && lstHsD02Ts959Dt.Count > 0)
                {

                    foreach (nhibernateCor.Domain.hs_D02TS_959_dt d02Ts959Dt in lstHsD02Ts959Dt)
                    {
                        D02TS959Enum dsTsEnum = (D02TS959Enum)(d02Ts959Dt.STT);
                        // STT goes through the enum cast and back to int, so the match is a plain
                        // STT comparison.
                        if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0 && _lstHsD02Ts959DTSaoChep.Where(s => s.STT == (int)dsTsEnum).ToList().Count > 0)
                        {
                            foreach (
                                nhibernateCor.Domain.hs_D02TS_959_dt d02Ts959Dt1 in
                                    _lstHsD02Ts959DTSaoChep.Where(a => a.STT == (int)dsTsEnum).ToList())
                            {
                                // Copied rows start unticked in the CHON column.
                                DataRow drNhanSu = _tableNhanSu.CreateRow(d02Ts959Dt1, "CHON");
                                drNhanSu["CHON"] = false;
                                if (drNhanSu[_mapName.NameProperty(a => a.CT50)] != null && !(drNhanSu[_mapName.NameProperty(a => a.CT50)] is DBNull) && drNhanSu[_mapName.NameProperty(a => a.CT50)] != null && !string.IsNullOrEmpty(drNhanSu[_mapName.NameProperty(a => a.CT50)].ToString())) { }
                                else
                                {
                                    // A copied row whose CT50 is null, DBNull or empty gets a
                                    // fresh Guid, so each displayed row has a CT50 value.
                                    drNhanSu[_mapName.NameProperty(a => a.CT50)] = Guid.NewGuid();
                                }
                                // txtDot takes the batch of each copied row, so after the loop it
                                // holds the value from the last row copied.
                                txtDot.Text = d02Ts959Dt1.DotTrongThang;
                                _tableNhanSu.Rows.Add(drNhanSu);
                            }
                        }
                        else
                        {
                            // A template STT with no saved rows still shows as one unticked row
                            // with CT35 set to 0.
                            DataRow drNhanSu = _tableNhanSu.CreateRow(d02Ts959Dt, "CHON");
                            drNhanSu["CHON"] = false;
                            drNhanSu["CT35"] = 0;
                            _tableNhanSu.Rows.Add(drNhanSu);
                        }
                    }
                }

                // LocDuLieu runs before the table is bound; TinhCong(true), Stt and doimau then
                // work on the bound grid in this order.
                LocDuLieu();
                ugDanhSach.DataSource = _tableNhanSu;
                TinhCong(true);
                Stt();
                doimau();
                foreach (UltraGridRow b in ugDanhSach.Rows)
                {
                    loadlist(b);
                }
                // Change tracking through d02Change is attached only when ClickSave is false.
                if (!ClickSave)
                {
                    ChangeData(ugDanhSach, d02Change);
                    ClickSave = false;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a rolled-back cleanup, is shown to the user instead of
                // being thrown, and the grid may be left partly filled.
                FormatProcess.ShowException(e, false, "");
            }
        }
    }
    #endregion

}
