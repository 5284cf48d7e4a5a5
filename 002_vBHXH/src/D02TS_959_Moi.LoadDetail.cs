/*
 * Rebuilds the detail grid for one batch. It loads the saved rows for IdRef and the batch in
 * txtDot. Inside one stateless-session transaction it deletes rows whose bracketed codes no longer
 * match a company employee and clears stale MANN codes, then reloads the rows. It then builds
 * _tableNhanSu from the template list stored under IdRef -1: each template kind takes its matching
 * saved rows or, failing that, a default row. Finally it binds the grid, runs the follow-up
 * calculations and, unless CheckClickSave is set, calls MapBBTT.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using static vBHXH.Frm.DangNhap;
using vBHXH.Properties;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using sdenum;
using qualaza;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws when IdRef is not numeric; the outer catch shows that error and
                // nothing further loads.
                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.ThaiSan_TuDong);
                bool isCheck = false;

                bool isCheckMaSo = false;
                #region [Xử lý danh sách mã nhân viên sau khi bỏ ký TSWS000020]
                // A stateless session is opened just for the cleanup, and every delete and update
                // below receives it, so all of them commit or roll back together.
                using (var session = _hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        try
                        {
                            if (_lstHsD02Ts959DTSaoChep != null)
                            {
                                // Employee IDs are fetched once for the company and reused for
                                // every row's CT02 and MANN checks.
                                var lstNhanVien = _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                                foreach (var item in _lstHsD02Ts959DTSaoChep)
                                {
                                    if (!string.IsNullOrEmpty(item.CT02))
                                    {
                                        // Only codes that contain "[" and are exactly 36
                                        // characters long are candidates for deletion; other CT02
                                        // values are left untouched.
                                        if (item.CT02.Contains("[") && item.CT02.Length == 36)
                                        {
                                            if (lstNhanVien != null && lstNhanVien.Count > 0)
                                            {
                                                isCheck = lstNhanVien.Contains(item.CT02);
                                            }
                                            if (!isCheck)
                                            {
                                                // The delete goes through the same session, so it
                                                // stays pending until the commit below.
                                                _hsD02Ts959DTSrv.DeleteByMa(session, item.CT02);
                                            }
                                        }
                                    }
                                    //xử lý mã nhân viên TSSD00000202
                                    if (item.MANN != null && !string.IsNullOrEmpty(item.MANN))
                                    {
                                        if (lstNhanVien != null && lstNhanVien.Count > 0)
                                        {
                                            // A MANN value is cleared to an empty string when it
                                            // is not among the employee IDs.
                                            isCheckMaSo = !lstNhanVien.Contains(item.MANN);
                                            if (isCheckMaSo)
                                            {
                                                _hsD02Ts959DTSrv.UpdateMaNN(session, item.ID, "");
                                            }
                                        }
                                        else
                                        {
                                            // With no employee list at all, every non-empty MANN
                                            // is cleared.
                                            _hsD02Ts959DTSrv.UpdateMaNN(session, item.ID, "");
                                        }
                                    }
                                    //xử lý mã nhân viên TSSD00000202

                                }
                                // The commit runs only when saved rows existed. The list is then
                                // reloaded so the grid shows the rows after the deletions and
                                // cleared codes.
                                transaction.Commit();
                                //nếu có sự thay đổi mã thì reload lại cái list mới
                                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.ThaiSan_TuDong);
                            }
                        }
                        catch (Exception)
                        {
                            // Rollback undoes all pending deletes and updates, then the rethrow
                            // hands the error to the outer catch.
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                #endregion

                // Starts from an empty table each time, so calling this again does not duplicate
                // rows.
                _tableNhanSu = GetTable();
                // Each STT in the -1 list picks an enum value; saved entries matched by ht.IsRowKindToCopy
                // replace that row, otherwise a default row is added.
                var lstSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                if (lstSaoChep != null && lstSaoChep.Count > 0)
                {
                    foreach (var item in lstSaoChep)
                    {
                        RowKindFilter ht = new RowKindFilter();
                        ht.dsTsEnum = (D02TS959Enum)item.STT;
                        // The test uses ht.IsRowKind, but the rows copied below are chosen by
                        // ht.IsRowKindToCopy.
                        if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0
                              && _lstHsD02Ts959DTSaoChep.Where(ht.IsRowKind).ToList().Count > 0)
                        {

                            foreach (var subItem in _lstHsD02Ts959DTSaoChep.Where(ht.IsRowKindToCopy).ToList())
                            {
                                DataRow row = DataTableProcess.CreateRow(_tableNhanSu, subItem, "IsCheck");
                                row["IsCheck"] = false;
                                row["NGAYDIEUTRITU"] = row["NGAYDIEUTRITU"].ToString() != "" && row["NGAYDIEUTRIDEN"].ToString() != "" ? (object)(row["NGAYDIEUTRITU"].ToString() + " - " + row["NGAYDIEUTRIDEN"].ToString()) : DBNull.Value;
                                row["NGAYSINH"] = row["NGAYSINH"].ToString() != "" && row["NGAYDIEUTRITU"].ToString() != "" ? (object)(row["NGAYSINH"].ToString() + " - " + row["NGAYDIEUTRITU"].ToString()) : DBNull.Value;
                                row["NGAYKT_Den"] = row["NGAYKT_Den"].ToString() != "" && row["NGAYKT_Tu"].ToString() != "" ? (object)(row["NGAYKT_Den"].ToString() + " - " + row["NGAYKT_Tu"].ToString()) : DBNull.Value;
                                row["NghiViecTu"] = row["NghiViecTu"].ToString() != "" && row["NGAYKT_Den"].ToString() != "" ? (object)(row["NghiViecTu"].ToString() + " - " + row["NGAYKT_Den"].ToString()) : DBNull.Value;
                                row["THAISANTU"] = row["THAISANTU"].ToString() != "" && row["THAISANDEN"].ToString() != "" ? (object)(row["THAISANTU"].ToString() + " - " + row["THAISANDEN"].ToString()) : DBNull.Value;
                                row["TungayKT"] = row["TungayKT"].ToString() != "" && row["THAISANTU"].ToString() != "" ? (object)(row["TungayKT"].ToString() + " - " + row["THAISANTU"].ToString()) : DBNull.Value;
                                row["NGAYNGHITU"] = row["NGAYNGHITU"].ToString() != "" && row["NGAYNGHIDEN"].ToString() != "" ? (object)(row["NGAYNGHITU"].ToString() + " - " + row["NGAYNGHIDEN"].ToString()) : DBNull.Value;
                                // Each copied row overwrites txtDot, so the last copied row's
                                // DotTrongThang is what remains.
                                txtDot.Text = subItem.DotTrongThang;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        else
                        {
                            DataRow row = DataTableProcess.CreateRow(_tableNhanSu, item, "IsCheck");
                            // A template row with empty CT02 gets its XuatTK01Bool column set to
                            // true.
                            if (string.IsNullOrEmpty(item.CT02)) row[_mapName.NameProperty(o => o.XuatTK01Bool)] = true;
                            row["IsCheck"] = false;
                            // Default rows start with NghiKhongLuong at 0; copied rows keep their
                            // saved value.
                            row["NghiKhongLuong"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }

                    }
                }
                // The grid is bound only after every row has been added.
                ugDanhSach.DataSource = _tableNhanSu;
                SetToolTipForGrid(null);

                // TinhCong and doimau run after binding, in this order, so they see the rows just
                // added.
                TinhCong(true);
                doimau();
                // MapBBTT runs only when CheckClickSave is false.
                if (!CheckClickSave)
                {
                    MapBBTT(ugDanhSach, d02Change);
                    CheckClickSave = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one rethrown from the cleanup transaction, is shown to
                // the user rather than propagated.
                ex.ShowException();
            }
        }
    }
}
