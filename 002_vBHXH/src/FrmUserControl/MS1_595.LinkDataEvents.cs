/*
 * Event handlers of the MS1_595 grid form, covering three flows. The first copies data after a
 * FrmCopyData dialog closes with OK. The second refills a cell's dropdown list when a district,
 * commune or hospital column becomes active, filtering it by the province or district already
 * entered in the same row. The third opens a linking dialog, then runs linkdata behind a waiting
 * form. The dropdown handler overwrites the shared dmHuyen, dmXa and dmBenhVien fields on each
 * activation, so they hold only the most recently filtered list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        #region Xử lí sự kiện

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast directly, so any other sender throws an InvalidCastException,
                // which the catch block reports.
                var frmCopyData = (FrmCopyData)sender;
                // Copying runs only when the dialog closed with DialogResult.OK; any other result
                // leaves the data unchanged.
                if (frmCopyData.DialogResult == DialogResult.OK)
                {
                    // SaoChep is called only when the ToString text of both IdrefSaoChep and
                    // khongXoa is non-empty.
                    if (!string.IsNullOrEmpty(frmCopyData.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frmCopyData.khongXoa.ToString()))
                        SaoChep(frmCopyData.IdRef, frmCopyData.IdrefSaoChep, frmCopyData.khongXoa);
                }
            }
            catch (Exception exception)
            {
                // Errors are shown to the user instead of propagating out of the Closed event.
                exception.ShowException();
            }
        }

        #endregion
        #region Xử Lý linh hoạt control

        /// <summary>
        /// Load Combo Huyện AfterCellActive
        /// </summary>
        private void uG_TK01_595_AfterCellActivate(object sender, EventArgs e)
        {
            // A fresh Commonv is created on each activation and given the active row before any of
            // its filter predicates are passed to Where.
            var cv = new Commonv();
            // Assumes the grid has an active cell when this event fires.
            string key = this.ugDanhSach.ActiveCell.Column.Key;
            // This empty ValueList is assigned whenever the parent column is blank, so the
            // dropdown offers no choices instead of a list left over from another row.
            ValueList t = new ValueList();
            cv.activeRow = this.ugDanhSach.ActiveCell.Row;
           
            // Only the district, commune and hospital columns are handled; activating any other
            // column changes nothing.
            switch (key)
            {
                case PropHoSoNhanSu.KsMaHuyen:
                    string MaTinh_KS = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaTinh_KS)].Text.ToString();
                    // The text of the province cell decides the choices, e.g. a blank province
                    // gives an empty district dropdown.
                    if (MaTinh_KS == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].ValueList = t;
                    }
                    else
                    {
                        // Filters the full district catalogue with cv's predicate and stores the
                        // result in the shared dmHuyen field before converting it with
                        // Vlstdm_huyenAlls2.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(cv.HuyenTheoTinhKS).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.KsMaHuyen].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case PropHoSoNhanSu.NnMaHuyen:
                    string MaTinh_NN = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaTinh_NN)].Text.ToString();
                    if (MaTinh_NN == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].ValueList = t;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(cv.HuyenTheoTinhNN).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.NnMaHuyen].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case PropHoSoNhanSu.HkMaHuyen:
                    string MaTinh_HK = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaTinh_HK)].Text.ToString();
                    if (MaTinh_HK == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.MaHuyen_HK)].ValueList = t;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(cv.HuyenTheoTinhHK).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.HkMaHuyen].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                // Commune columns depend on the district cell of the same row rather than on the
                // province.
                case PropHoSoNhanSu.KsMaXa:
                    string MaHuyen_KS = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Text.ToString();
                    if (MaHuyen_KS == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.MaXa_KS)].ValueList = t;
                    }
                    else
                    {
                        // Same pattern as the district case, but the filtered commune list goes
                        // into the shared dmXa field.
                        dmXa = CaseClass.Lstdm_xas.Where(cv.XaTheoHuyenKS).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.KsMaXa].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case PropHoSoNhanSu.NnMaXa:
                    string MaHuyen_NN = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].Text.ToString();
                    if (MaHuyen_NN == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.MaXa_NN)].ValueList = t;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(cv.XaTheoHuyenNN).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.NnMaXa].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case PropHoSoNhanSu.HkMaXa:
                    string MaHuyen_HK = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaHuyen_HK)].Text.ToString();
                    if (MaHuyen_HK == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.MaXa_HK)].ValueList = t;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(cv.XaTheoHuyenHK).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.HkMaXa].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                // The hospital column is filtered by its own province cell, MaTinh_BV.
                case PropHoSoNhanSu.BvMaBV:
                    string MaTinh_BV = cv.activeRow.Cells[_mapName.NameProperty(x => x.MaTinh_BV)].Text.ToString();
                    if (MaTinh_BV == "")
                    {
                        cv.activeRow.Cells[_mapName.NameProperty(x => x.Ma_BV)].ValueList = t;
                    }
                    else
                    {
                        // The filtered hospitals are kept in dmBenhVien and converted with
                        // Vlstdm_benhvienAlls2.
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(cv.BenhVienTheoTinh).ToList();
                        cv.activeRow.Cells[PropHoSoNhanSu.BvMaBV].ValueList = CaseClass.Vlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;

            }
        }

        #endregion
        #region Nhập từ chứng từ gốc
        //Liên kết giữa danh sách và HSNS
        private void btnlinkdata_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block keeps the dialog undisposed until linkdata has finished reading
                // from it.
                using (var frmLinkDataHSNS_TK01 = new FrmLinkDataHSNS_TK01())
                {
                    // ShowDialog blocks until the user closes the dialog. Its result is not
                    // checked, so linkdata runs after every close.
                    frmLinkDataHSNS_TK01.ShowDialog();
                    // The waiting form is shown only after the modal dialog closes, so it covers
                    // just the linkdata work.
                    ZThreadLoadingFrm.ShowForm("Chờ xíu", 0);
                    linkdata(frmLinkDataHSNS_TK01);
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
            finally
            {
                // The finally block closes the waiting form even when linkdata throws, so it is
                // not left open over the main form.
                ZThreadLoadingFrm.CloseForm();
            }
        }

        
        #endregion
    }
}
