/*
 * Copies employees chosen in a link dialog into the DK04_TS_959 grid, and keeps a text box within
 * 250 characters. linkdata reads the dialog's selections and turns its option label into a short
 * code. It then builds one DataTable row for each non-empty code in listhsns, filled from the
 * matching _nhansu record and the dialog's shared values. Finally it recomputes TienLuongDong and
 * the PhuongAn value list for every grid row. Any exception in linkdata is shown through
 * FormatProcess.ShowException instead of propagating to the caller.
 */
namespace vBHXH.FrmUserControl
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Base;
    using vBHXH.Frm;
    using vBHXH.Utils;

    public partial class DK04_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Expects the dialog to have filled listhsns, PhongBan and STTHSSV; none of them may be
        /// null, since Count and Clear are called on them.
        /// </summary>
        private void linkdata(FrmLinkDataHSNS_DK04 frmLinkDataHSNS_DK04)
        {
            try
            {
                List<string> listhsns = frmLinkDataHSNS_DK04.listhsns;
                List<string> phongBan = frmLinkDataHSNS_DK04.PhongBan;
                List<string> sTTHSSV = frmLinkDataHSNS_DK04.STTHSSV;
                string _txt = "";
                // A null PA becomes the empty string so the Equals chain can run; a label matching
                // none of the branches is written to PhuongAn unchanged.
                if (frmLinkDataHSNS_DK04.PA != null)
                {
                    _txt = frmLinkDataHSNS_DK04.PA;
                }
                if (_txt.Equals("BHYT - Ốm đau"))
                {
                    _txt = "ODHT";
                }
                else if (_txt.Equals("BHYT - Thai sản"))
                {
                    _txt = "TSHT";
                }
                else if (_txt.Equals("BHYT - Tai nạn lao động"))
                {
                    _txt = "TNHT";
                }
                else if (_txt.Equals("BHYT - Ốm đau - Thai sản"))
                {
                    _txt = "OTHT";
                }
                else if (_txt.Equals("BHYT - Ốm đau - Thai sản - Tai nạn lao động"))
                {
                    _txt = "OTTHT";
                }
                else if (_txt.Equals("BHTN, BHYT - Ốm đau"))
                {
                    _txt = "ODTN";
                }
                else if (_txt.Equals("BHTN, BHYT - Thai sản"))
                {
                    _txt = "TSTN";
                }
                else if (_txt.Equals("BHTN, BHYT - Tai nạn lao động"))
                {
                    _txt = "TNTN";
                }

                if (listhsns.Count > 0)
                {
                    int n = 0;
                    foreach (string _MaHSNS in listhsns)
                    {

                        // Null or empty codes add no row, but the grid is still rebound and
                        // renumbered for them.
                        if (_MaHSNS != null && !String.IsNullOrEmpty(_MaHSNS))
                        {
                            // The table is taken back from the grid on each pass, so rows always
                            // go into whatever table is currently bound.
                            _tableNhanSu = (DataTable)uG_DK04_959.DataSource;
                            var rownew = _tableNhanSu.NewRow();
                            // A code with no match in _nhansu still adds a row, holding only
                            // column defaults.
                            var item = _nhansu.FirstOrDefault(eft => eft.MaHSNS == _MaHSNS);
                            if (item != null)
                            {
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.HoTen)] = item.HovaTen;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.PhuongAn)] = _txt;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.SoThangDong)] = frmLinkDataHSNS_DK04.SoThang;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.MaLop)] = frmLinkDataHSNS_DK04.MaLop;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.TenLop)] = frmLinkDataHSNS_DK04.TenLop;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.STLT)] = frmLinkDataHSNS_DK04.STLT;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.GiaTriSDTuThang)] = frmLinkDataHSNS_DK04.TuNgay;
                                rownew["CMT"] = item.CMT;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.SoDinhDanh)] = item.SoSoBHXH;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.MaTinhKCB)] = item.TinhThanhNoiKCB;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.MaBenhVienKCB)] = item.NoiKhamChuaBenh;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.NgaySinh)] = item.NgaySinh;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.GioiTinh)] = item.GioiTinh;
                                rownew[_mapName.NameProperty((hs_DK04_TS_959_dt r) => r.DiaChi)] = frmLinkDataHSNS_DK04.DiaChi;
                            }
                            _tableNhanSu.Rows.Add(rownew);
                        }
                        n = n + 1;
                        uG_DK04_959.DataSource = _tableNhanSu;
                        // Rebinding and Stt() run once per listed code, so numbering is refreshed
                        // after every added row.
                        Stt();
                    }
                }

                // Walks every grid row, including rows present before this call, so earlier rows
                // are recomputed too.
                foreach (UltraGridRow rown in this.uG_DK04_959.Rows)
                {
                    if (!string.IsNullOrEmpty(rown.Cells["TuNgay"].Value.ToString()))
                    {
                        // For example, TuNgay 3, luongcb 1000 and tylekduochotro 30 give 3 * 1000
                        // * 0.045 * 70 * 0.01 = 94.5. A non-numeric TuNgay makes int.Parse throw,
                        // which lands in the catch and leaves the remaining rows unprocessed.
                        rown.Cells["TienLuongDong"].Value = ((int.Parse(rown.Cells["TuNgay"].Value.ToString())) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01).ToString();
                    }
                    LoadValueListToRow(rown.Cells["PhuongAn"].Column.Key, rown);
                }
                // The three lists read from the dialog are emptied only after all rows are built
                // and recomputed.
                sTTHSSV.Clear();
                listhsns.Clear();
                phongBan.Clear();
                _txt = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        private void txtDoiTuongThamGia_TextChanged(object sender, EventArgs e)
        {
            // Setting Text below raises this handler again, but the length is then exactly 250, so
            // the warning shows once.
            if (txtDoiTuongThamGia.Text.Length > 250)
            {
                MessageBox.Show("Nhập quá 250 kí tự", "Thông Báo", MessageBoxButtons.OK);
                txtDoiTuongThamGia.Text = txtDoiTuongThamGia.Text.Substring(0, 250);
                return;
            }
        }
        /// <summary>
        /// Designer components are released only on an explicit dispose; the base control always
        /// finishes the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
