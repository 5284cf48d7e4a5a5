/*
 * Links a D02TS_TK01_595 declaration form with personnel-profile data, and drives the cascading
 * lookups in its grid ugDanhSach. GetDataFromPersonnelProfile opens a link dialog, shows a loading
 * indicator and hands the dialog to LayDuLieu_HSNS. UpdateToPersonnelProfile pushes data back only
 * while isSaveProvisional reports the record as provisional, and then reloads it. When a cell is
 * activated, its district, commune or hospital list is filtered by the parent code in the same
 * row. Clicking the PhuLuc column opens the addendum, and edits to the insurance-card box mark the
 * form changed and unsaved.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Frm;
using vBHXH.Utils;
using vBHXH.Base;
namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetDataFromPersonnelProfile()
        {
            try
            {
                // The dialog is disposed when the using block ends, after LayDuLieu_HSNS has read
                // from it; ShowDialog's result is not inspected, so the load runs however the
                // dialog was closed.
                using (FrmLinkDataHSNS_D02595 f = new FrmLinkDataHSNS_D02595(ThuTuc600))
                {
                    f.ShowDialog();
                    ZThreadLoadingFrm.ShowForm("Đang cập nhật dữ liệu nhân sự",0);
                    LayDuLieu_HSNS(f);
                }
            }
            catch (Exception ex)
            {
                
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // Closing in finally removes the loading form both after a normal load and after
                // an exception has been shown.
                ZThreadLoadingFrm.CloseForm();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            string key = ugDanhSach.ActiveCell.Column.Key;
            // An empty ValueList is given to the child cell when the parent code is blank, so the
            // cell offers no choices.
            Infragistics.Win.ValueList VL = new Infragistics.Win.ValueList();
            string val;
            switch (key)
            {
                // For example, if the row's MaTinh_KS text holds a province code, dmHuyen keeps
                // only the districts whose MaTinh equals it, and those become the Huyen cell's
                // list.
                case "Huyen":
                    val = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_KS)].Text.ToString();
                    if (val == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].ValueList = VL;
                        return;
                    }
                    dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == val).ToList();
                    ugDanhSach.ActiveCell.Row.Cells["Huyen"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    break;
                // Same pattern one level down: communes are kept when their MaHuyen equals the
                // row's MaHuyen_KS text.
                case "Xa":
                    val = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Text.ToString();
                    if (val == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].ValueList = VL;
                        return;
                    }
                    dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == val).ToList();
                    ugDanhSach.ActiveCell.Row.Cells["Xa"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    break;
                // The _NN cases repeat the district and commune filtering, keyed by the MaTinh_NN
                // and MaHuyen_NN codes.
                case "Huyen_NN":
                    val = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_NN)].Text.ToString();
                    if (val == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].ValueList = VL;
                        return;
                    }
                    dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == val).ToList();
                    ugDanhSach.ActiveCell.Row.Cells["Huyen_NN"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    break;
                case "Xa_NN":
                    val = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].Text.ToString();
                    if (val == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaXa_NN)].ValueList = VL;
                        return;
                    }
                    dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == val).ToList();
                    ugDanhSach.ActiveCell.Row.Cells["Xa_NN"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    break;
                // Hospitals are filtered by the province code in MaTinh_BV.
                case "BenhVien":
                    val = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_BV)].Text.ToString();
                    if (val == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.Ma_BV)].ValueList = VL;
                        return;
                    }
                    dmBenhVien = CaseClass.Lstdm_benhviens.Where(x => x.MaTinh == val).ToList();
                    ugDanhSach.ActiveCell.Row.Cells["BenhVien"].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAddendum(UltraGridRow row)
        {
            // Rows with an empty HoTen are skipped, so blank grid rows never open the addendum.
            if (row.Cells[_mapName.NameProperty(c => c.HoTen)].Value.IsNotNullOrEmpty())
            {
                if (CheckEnumD02TS595.IsColumnEdit(row))
                {
                    // The current flag is passed by ref, so any change ClickPhuLuc makes to it is
                    // what gets written back below.
                    bool oldAddendum = row.Cells[_mapName.NameProperty(c => c.DaCoPhuLuc)].Value.ToBool();
                    ClickPhuLuc(row, 
                        _mapName.Name(c => c.MaNV), 
                        _mapName.Name(c => c.ID_D02), 
                        ref oldAddendum);
                    // If _mapName resolves DaCoPhuLuc to this same key, the next assignment
                    // overwrites true with oldAddendum.
                    row.Cells["DaCoPhuLuc"].Value = true;
                    row.Cells[_mapName.NameProperty(c => c.DaCoPhuLuc)].Value = oldAddendum;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                UltraGridRow row = e.Cell.Row;
                string key = e.Cell.Column.Key;
                // Only the PhuLuc column reacts to clicks, and any exception is shown rather than
                // escaping the grid event.
                if (key == _mapName.NameProperty(c => c.PhuLuc))
                {
                    ShowAddendum(e.Cell.Row);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtsotheBHYT_ValueChanged(object sender, EventArgs e)
        {
            // A card-number edit marks the form changed and clears the saved state.
            dasua = true;
            issaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateToPersonnelProfile()
        {
            // IdRef must parse as an int; otherwise int.Parse throws a FormatException, and this
            // method does not catch it.
            if (isSaveProvisional(int.Parse(this.IdRef)))
            {
                // Personnel data and details are reloaded only when ChuyenDuLieu(true) reports
                // success.
                if (ChuyenDuLieu(true))
                {
                    GetDataNhanSu();
                    LoadDetail();
                }
            }
            else
                ZMessageNotify.OkInformation("Dữ liệu đã cập nhật hồ sơ nhân sự. Không cần cập nhật lại.");
        }
    }
}
