/*
 * Loads a CapTheMau01 form. The master record for IdRef fills the header text boxes, or they get
 * defaults from Dot, Nam and Thang when none is saved. The detail grid is built by merging
 * template rows with saved rows. LoadDetail also calls LocDuLieu to refresh _lstNhanSus, binds
 * TableNhanSu to ugDanhSach, runs Stt to number rows under each group heading, and builds a combo
 * for each grid row. Each step catches its own exceptions and shows them through
 * FormatProcess.ShowException instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using vBHXH.Base;
using nhibernateCor.IService;
using vBHXH.Utils;
using System.Data;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using Infragistics.Win;
using System.Windows.Forms;
using static vBHXH.Frm.DangNhap;
namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        /// <summary>
        /// Replaces _lstNhanSus with the personnel list for ThongTinCongTy.ID. A null result leaves
        /// the previous list in place.
        /// </summary>
        void LocDuLieu()
        {
            try
            {
                var kkkMax = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var lstNhanSus = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (lstNhanSus != null)
                {
                    _lstNhanSus = lstNhanSus.ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #region Load du lieu
        protected override void LoadMaster()
        {
            try
            {
                // IdRef must parse as an integer. Otherwise the exception is caught and shown, and
                // no field is filled.
                CapTheMau01_ms ms = _icapthemau01_ms.GetAllByIdRef(Int32.Parse(IdRef));
                if (ms != null && ms.ID > 0)
                {
                    txtDot.Text = ms.Dot.ToString();
                    txtNam.Text = ms.Nam.ToString();
                    txtThang.Text = ms.Thang.ToString();
                    txtDenThang.Text = ms.QuanLyDenThang;
                    txtSoNguoi.Text = ms.TongLD.ToString();
                    txtLDNC.Text = ms.TongDNC.ToString();
                    // In December the NamCT, NamKCT and NamOD boxes default to the next year,
                    // otherwise to the current year. A saved non-null value always takes
                    // precedence.
                    if (DateTime.Now.Month == 12)
                    {
                        txtNamCT.Text = ms.NamCapThe ?? (DateTime.Now.Year + 1).ToString();
                        txtNamKCT.Text = ms.NamKCT ?? (DateTime.Now.Year + 1).ToString();
                        txtNamOD.Text = ms.NamOD ?? (DateTime.Now.Year + 1).ToString();
                    }
                    else
                    {
                        txtNamCT.Text = ms.NamCapThe ?? DateTime.Now.Year.ToString();
                        txtNamKCT.Text = ms.NamKCT ?? DateTime.Now.Year.ToString();
                        txtNamOD.Text = ms.NamOD ?? DateTime.Now.Year.ToString();
                    }

                    txtNguoiKCT.Text = ms.NguoiKCT ?? "";
                    txtNguoiOD.Text = ms.NguoiOD ?? "";
                    txtTuNgay.Text = ms.TuThang;
                    txtDenNgay.Text = ms.DenThang;
                }
                else
                {
                    // With no saved master, the period comes from Dot, Nam and Thang. The to-month
                    // reads Thang, a slash and Nam, and the date range runs from month 01 to 31/12
                    // of Nam.
                    txtDot.Text = Dot.ToString();
                    txtNam.Text = Nam.ToString();
                    txtThang.Text = Thang.ToString();
                    txtDenThang.Text = Thang + @"/" + Nam;
                    txtTuNgay.Text = @"01/" + Nam;
                    txtDenNgay.Text = @"31/12/" + Nam;
                    if (DateTime.Now.Month == 12)
                    {
                        txtNamCT.Text = (DateTime.Now.Year + 1).ToString();
                        txtNamKCT.Text = (DateTime.Now.Year + 1).ToString();
                        txtNamOD.Text = (DateTime.Now.Year + 1).ToString();
                    }
                    else
                    {
                        txtNamCT.Text = DateTime.Now.Year.ToString();
                        txtNamKCT.Text = DateTime.Now.Year.ToString();
                        txtNamOD.Text = DateTime.Now.Year.ToString();
                    }
                    txtSoNguoi.Text = string.Empty;
                    txtLDNC.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        protected override void LoadDetail()
        {
            try
            {
                int stt = 1;
                IList<CapTheMau01_dt> lstDts = _icapthemau01_dt.GetAllByIdRef(Int32.Parse(IdRef));
                Boolean isSet = false;
                TableNhanSu = GetTable();
                // The template list fixes which rows appear and in what order. Saved rows are
                // placed under the template entry whose STT matches theirs.
                var ds = _icapthemau01_dt.GetDSMau();
                if (ds != null)
                {
                    if (ds.Count > 0)
                    {
                        foreach (CapTheMau01_dt dSMau in ds)
                        {
                            var tsEnum = (Mau01959Enum)dSMau.STT;
                            // A template entry with no saved match is added as a new row with ID
                            // 0. Otherwise every saved row with that STT is added instead, so one
                            // template entry can yield several rows. Saved rows whose STT matches
                            // no template entry are not shown.
                            if ((lstDts == null ||
                                 lstDts.Count <= 0 || lstDts.Where(f => (Mau01959Enum)f.STT == tsEnum).ToList().Count == 0))
                            {
                                DataRow datarow = TableNhanSu.CreateRow(dSMau, Chon);
                                // The Chon column starts unticked on every row, whether it is new
                                // or saved.
                                datarow[Chon] = false;
                                datarow["ID"] = 0;
                                TableNhanSu.Rows.Add(datarow);
                            }
                            else
                            {
                                foreach (
                                    CapTheMau01_dt lstNhansu in lstDts.Where(f => (Mau01959Enum)f.STT == tsEnum).ToList())
                                {
                                    var datarow = TableNhanSu.CreateRow(lstNhansu, Chon);
                                    datarow[Chon] = false;
                                    TableNhanSu.Rows.Add(datarow);
                                }
                            }
                        }
                    }
                }
                // Refreshes _lstNhanSus before the grid is bound and the per-row combos are
                // created.
                LocDuLieu();
                ugDanhSach.DataSource = TableNhanSu;
                // Stt walks ugDanhSach.Rows rather than TableNhanSu, so it must run after the
                // DataSource is set.
                Stt();
                foreach (var row1 in ugDanhSach.Rows)
                {
                    createComboForRow(row1);
                }
                // Marks the freshly loaded data as saved.
                issaved = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Treats each row that CheckEnumMau01.IsColumnEdit rejects as a group heading and numbers
        /// the editable rows after it. Example: heading "A" followed by two editable rows sets
        /// their CT01 to the CapTheMau01_7 format filled with ("A","1") and then ("A","2"). The
        /// next heading restarts the count at 0.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                var count = ugDanhSach.Rows.Count;
                // An empty grid has nothing to number.
                if (count <= 0) return;
                var stt = 0;
                var tenchitieu = "";
                foreach (var item in ugDanhSach.Rows)
                {
                    var tenchiteiu = item.Cells[_mapName.NameProperty(f => f.CT01)].Value.ToString();
                    if (CheckEnumMau01.IsColumnEdit(item))
                    {
                        stt = stt + 1;
                        // Editable rows that come before any heading get an empty CT01, because
                        // tenchitieu is still empty at that point.
                        item.Cells[_mapName.NameProperty(f => f.CT01)].Value = !string.IsNullOrEmpty(tenchitieu) ? string.Format(Lang.GetString("CapTheMau01_7"), tenchitieu, stt.ToString()) : "";
                    }
                    else
                    {
                        stt = 0;
                        tenchitieu = tenchiteiu;
                        // Heading cells are locked against editing and shown bold on a light cyan
                        // background.
                        foreach (var cell in item.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = System.Drawing.Color.LightCyan;
                        }
                    }
                }
                // Clears any row selection left in the grid after the cells are rewritten.
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
