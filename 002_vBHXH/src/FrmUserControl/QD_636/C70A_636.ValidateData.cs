/*
 * Holds the delete and validation logic for this declaration form's three grids (illness,
 * maternity, recovery). DeleteDT clears boolean document flags on a row for past declaration
 * periods, wrapping the writes in the IsDelete flag. ValidateData resets highlights, commits
 * pending grid edits, checks the grids on visible tabs and two required header fields, and returns
 * true when any problem was found.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Properties;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using SD.IVan.Signning.EngineObject;
using SD.IVan.Signning.Utils;
using Infragistics.Win.UltraWinTabControl;
using SD.IVan.Signning.Engine;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Infragistics.Win;
using sdenum;


namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Only acts when the period type is not KyHienTai. The BV01 and GCN2 flags are cleared for
        /// every such period; the longer flag list is cleared only for MaTruocNam and MaNamTruoc.
        /// Each cell is written only if it currently converts to true, so flags that are already
        /// false are not written again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteDT(UltraGridRow activeRow)
        {
            var maBenhNhan = activeRow.Cells[_mapName.NameProperty(a => a.Ma)].Value.ToString();
            var idTempSDK = activeRow.Cells[_mapName.NameProperty(a => a.IdC70A)].Value.ToString();
            if (_kykekhai.Loai != MLSPLoaiKyKeKhaiDTNgoaiTinh.KyHienTai)
            {
                var row = (activeRow.ListObject as DataRowView).Row;
                // IsDelete stays true only while the flag cells below are being reset, so any code
                // that reads it during these writes sees them as part of a delete.
                IsDelete = true;
                if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.BV01)].Value))
                {
                    activeRow.Cells[_mapName.NameProperty(a => a.BV01)].Value = false;
                }
                if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.GCN2)].Value))
                {
                    activeRow.Cells[_mapName.NameProperty(a => a.GCN2)].Value = false;
                }
                // A period type other than KyHienTai, MaTruocNam or MaNamTruoc gets only the two
                // flags above cleared.
                if (_kykekhai.Loai == MLSPLoaiKyKeKhaiDTNgoaiTinh.MaTruocNam
                || _kykekhai.Loai == MLSPLoaiKyKeKhaiDTNgoaiTinh.MaNamTruoc)
                {
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.GCS)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.GCS)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.GDYK)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.GDYK)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.XNDT)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.XNDT)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.TTBA)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.TTBA)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.GKSTL)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.GKSTL)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.GKTTL)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.GKTTL)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.NNC)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.NNC)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.TTMTH)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.TTMTH)].Value = false;
                    }
                    if (ConvertProcess.ToBool(activeRow.Cells[_mapName.NameProperty(a => a.TDGDT)].Value))
                    {
                        activeRow.Cells[_mapName.NameProperty(a => a.TDGDT)].Value = false;
                    }
                }
                IsDelete = false;
            }
        }

        /// <summary>
        /// Returns true when validation fails. Every check runs even after one fails, so all
        /// problems are highlighted in a single pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            bool c = false;
            // Removes highlights from an earlier run before new ones are set.
            _validatehl.ClearHighlightErorr();
            // Commits any cell still being edited, so the row counts and KiemTraRong see the
            // values the user typed.
            ugDanhSachDuongSuc.UpdateData();
            ugDanhSachThaiSan.UpdateData();
            ugDanhSachOmDau.UpdateData();
            // A declaration with no rows in any of the three grids counts as a failure. No grid is
            // highlighted in that case.
            if ((ugDanhSachOmDau.Rows.Count() <= 0) && (ugDanhSachThaiSan.Rows.Count() <= 0) && (ugDanhSachDuongSuc.Rows.Count() <= 0))
            {
                c = true;
            }
            else
            {
                // Grids on hidden tabs are skipped even if they hold rows. For example, with row
                // counts 0, 2 and 0 and only the maternity tab visible, only ugDanhSachThaiSan
                // goes to KiemTraRong.
                if (tab_DauOm.Tab.Visible == true)
                {
                    var countRowDanhSachOmDau = ugDanhSachOmDau.Rows.Count();
                    if (countRowDanhSachOmDau > 0)
                    {
                        // A true result from KiemTraRong marks this grid as failing.
                        bool danhSachOmDau = KiemTraRong(ugDanhSachOmDau);
                        if (danhSachOmDau)
                        {
                            c = true;
                        }
                    }
                }
                if (tab_ThaiSan.Tab.Visible == true)
                {
                    var countRowThaiSan = ugDanhSachThaiSan.Rows.Count();
                    if (countRowThaiSan > 0)
                    {
                        bool danhSachThaiSan = KiemTraRong(ugDanhSachThaiSan);
                        if (danhSachThaiSan)
                        {
                            c = true;
                        }
                    }
                }
                if (tab_DuongSuc.Tab.Visible == true)
                {
                    var countRowDuongSuc = ugDanhSachDuongSuc.Rows.Count();
                    if (countRowDuongSuc > 0)
                    {
                        bool danhSachDuongSuc = KiemTraRong(ugDanhSachDuongSuc);
                        if (danhSachDuongSuc)
                        {
                            c = true;
                        }
                    }
                }
            }
            // These header checks run even when every grid is empty, so both fields are still
            // highlighted alongside that failure.
            if (ultraComboDinhKem.Value.IsNullOrEmpty())
            {
                this._validatehl.HighlightSet(this.ultraComboDinhKem, AlertResource.Warning_RequiredField);
                c = true;
            }
            // An empty unit code fails the same way as the missing attachment selection above: the
            // field is highlighted as required.
            if (txtMaDonVi.Text.IsNullOrEmpty())
            {
                this._validatehl.HighlightSet(this.txtMaDonVi, AlertResource.Warning_RequiredField);
                c = true;
            }
            return c;

        }
    }
}
