/*
 * Keeps the grid's linked dropdown lists in step with each row's values, and sends DataTable
 * change events to row validation. LoadValueListToRow rebuilds every dependent list in a row at
 * once. LoadValueListToCell rebuilds only the list that depends on the column just edited. Both
 * read codes from the same cells and get the lists from CaseClass. The table event handlers pass
 * the changed row and a column to BatLoiDongCotSai, and FileMau passes an embedded Excel template
 * to FormatProcess.
 */
using System;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Dynamic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        #region Sử lý khi thay đổi giá trị trong Base

        /// <summary>
        /// Rebuilds a whole row's lists in a fixed order: districts from the province, communes
        /// from the district and province, the commune value copied into MaXa, then hospitals from
        /// Tinhbv. Each step reads only cell values, not lists built by the steps before it.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            // Hiển thị giá trị tên tỉnh
            string matinh_trai = ultraRow.Cells[_mapName.NameProperty(x => x.TenTinh)].Value.ToString();
            // A DBNull cell gives an empty string from ToString(), so blank cells leave the
            // dependent list unchanged.
            if (!string.IsNullOrEmpty(matinh_trai.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(x => x.TenHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(matinh_trai.ToString());
            }
			
			// Hiển thị giá trị tên huyện
            string mahuyen_trai = ultraRow.Cells[_mapName.NameProperty(x => x.TenHuyen)].Value.ToString();
            if (!string.IsNullOrEmpty(mahuyen_trai.ToString()))
            {
				// The commune list needs both codes, so it is built only when the district and the
				// province are both filled.
				string matinh = ultraRow.Cells[_mapName.NameProperty(x => x.TenTinh)].Value.ToString();
				if (!string.IsNullOrEmpty(matinh.ToString()))
				{
					ultraRow.Cells[_mapName.NameProperty(x => x.TenXa)].ValueList = CaseClass.Vlsdm_xaByma_huyen(mahuyen_trai.ToString(), matinh.ToString());	
				}
            }
			// Hiển thị giá trị tên/mã xã
            string tenXa = ultraRow.Cells[_mapName.NameProperty(x => x.TenXa)].Value.ToString();
            if (!string.IsNullOrEmpty(tenXa.ToString()))
            {
                // MaXa receives whatever value TenXa holds, so the code column follows the
                // selected commune.
                ultraRow.Cells[_mapName.NameProperty(x => x.MaXa)].Value = ultraRow.Cells[_mapName.NameProperty(x => x.TenXa)].Value.ToString();
            }

			
			string matinhbv = ultraRow.Cells[_mapName.NameProperty(x => x.Tinhbv)].Value.ToString();
            if (!string.IsNullOrEmpty(matinhbv.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(x => x.Mabv)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(matinhbv.ToString());
            }
            else
            {

                // With no hospital province set, both column names go to
                // CaseClass.GetTinhThanhBenhVien instead of a list lookup.
                CaseClass.GetTinhThanhBenhVien(ultraRow, _mapName.NameProperty(x => x.Tinhbv), _mapName.NameProperty(x => x.Mabv));
            }
        }


        /// <summary>
        /// Per-column version of LoadValueListToRow: name_col picks the one dependent list to
        /// rebuild, and the case labels are matched as literal strings.
        /// </summary>
        private void LoadValueListToCell(string name_col, UltraGridRow ultraRow)
        {

            // Column names with no case, for example Tinhbv, leave the row unchanged.
            switch (name_col)
            {
                case "TenTinh":
                    // Hiển thị giá trị tên huyện
                    string matinh_tm = ultraRow.Cells[_mapName.NameProperty(x => x.TenTinh)].Value.ToString();
                    if (!string.IsNullOrEmpty(matinh_tm.ToString()))
                    {
                        ultraRow.Cells[_mapName.NameProperty(x => x.TenHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(matinh_tm.ToString());
                    }
                    break;
                case "TenHuyen":
                    // Hiển thị giá trị tên xã
                    string mahuyen_tm = ultraRow.Cells[_mapName.NameProperty(x => x.TenHuyen)].Value.ToString();
                    if (!string.IsNullOrEmpty(mahuyen_tm.ToString()))
                    {
                        string matinh = ultraRow.Cells[_mapName.NameProperty(x => x.TenTinh)].Value.ToString();
                        if (!string.IsNullOrEmpty(matinh.ToString()))
                        {
                            ultraRow.Cells[_mapName.NameProperty(x => x.TenXa)].ValueList = CaseClass.Vlsdm_xaByma_huyen(mahuyen_tm.ToString(), matinh.ToString());
                        }
                    }
                    break;
                case "TenXa":
                    // Hiển thị giá trị mã xã
                    string tenXa = ultraRow.Cells[_mapName.NameProperty(x => x.TenXa)].Value.ToString();
                    if (!string.IsNullOrEmpty(tenXa.ToString()))
                    {
                        ultraRow.Cells[_mapName.NameProperty(x => x.MaXa)].Value = ultraRow.Cells[_mapName.NameProperty(x => x.TenXa)].Value.ToString();
                    }
                    break;
                // Keyed on the hospital column itself but reads Tinhbv, so the hospital list is
                // rebuilt when Mabv is handled, not when Tinhbv changes.
                case "Mabv":
                    // Hiển thị danh sách bệnh viện
                    string matinhbv = ultraRow.Cells[_mapName.NameProperty(x => x.Tinhbv)].Value.ToString();
                    if (!string.IsNullOrEmpty(matinhbv.ToString()))
                    {
                        ultraRow.Cells[_mapName.NameProperty(x => x.Mabv)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(matinhbv.ToString());
                    }
                    else
                    {
                        CaseClass.GetTinhThanhBenhVien(ultraRow, _mapName.NameProperty(x => x.Tinhbv), _mapName.NameProperty(x => x.Mabv));
                    }
                    break;
            }
        } 

        #endregion

        /// <summary>
        /// Tạo file mẫu
        /// </summary>
        public void FileMau()
        {

            // Arguments are the embedded resource name, a dialog title, the suggested file name,
            // and null for the last parameter.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.FileMau.Khac.FileNhapDuLieuVBTongHop_GD3_QD505.xlsx", "File mẫu tạo đợt duyệt chi", "File_mau_tao_dot_nhap_dulieu_GD3_QD505.xlsx", null);
        }


        #region Sử lý code lỗi dòng sai

        /// <summary>
        /// The cell-changing and column-changed handlers both pass the exact column involved to
        /// BatLoiDongCotSai.
        /// </summary>
        private void OnTableCellValueChanging(Object sender, System.Data.DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        private void OnTableRowChanging(Object sender, System.Data.DataRowChangeEventArgs e)
        {
            // A row-level event names no column, so the check always uses the column named
            // SoLuong.
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["SoLuong"]);
        }

        private void table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }
        #endregion
    }


}
