/*
 * Builds the column schema for this control's grid as a fresh DataTable. Each visible column gets
 * a caption made from a caption lookup, a running column number and the xCol suffix. Most columns
 * are named after a property of hs_D02TS_595_BSTT_dt and are linked to a source property of
 * ns_hosonhansu through DataTableProcess.Map_Property with Map_Column. The order of the Add calls
 * fixes both the column order and the numbers shown in the captions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using qualaza;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using log4net;
using vBHXH.Utils;
using vBHXH.Base;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Overrides the base grid control's table factory. It builds a new DataTable with a new
        /// set of column mappings on every call.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dtbl = new DataTable();
            // The counter is pre-incremented before each use, so captions are numbered from 1:
            // colIsChoose gets 1, colMaDKPhi gets 2, and so on up to GhiChu, which gets 19.
            int col = 0;
            // The index column has no numbered caption and no mapping. Its DefaultValue of 0 means
            // a newly added row starts with 0 here until it is set.
            dtbl.Columns.Add(colIndex, typeof(int)).DefaultValue = 0;

            DataColumn column;

            // The selection column only gets a caption. It has no source mapping, so it is not
            // filled from ns_hosonhansu.
            dtbl.Columns.Add(colIsChoose, typeof(string)).Caption = dicCaption[colIsChoose] + (++col) + xCol;

            // This column is named by the colMaDKPhi constant, not by a property expression, yet
            // it is mapped to HovaTen.
            column = dtbl.Columns.Add(colMaDKPhi, typeof(string));
            column.Caption = dicCaption[colMaDKPhi] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.HovaTen);
            // This is the only column that is given a validator. It uses Add_Validate with
            // InputType.UserControl.
            DataTableProcess.AddValidate(column, Add_Validate, InputType.UserControl);

            // From here on, the column names come from _mapName.NameProperty on
            // hs_D02TS_595_BSTT_dt, so they follow that type's property names. The caption keys
            // such as colMaSo are separate constants.
            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaSoBHXH), typeof(string));
            column.Caption = dicCaption[colMaSo] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.MaSoBHXH);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.ChucVu), typeof(string));
            column.Caption = dicCaption[colChucVu] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.ChucVuNew);

            // The column is stored as DateTime, while the mapping is declared with a string type
            // argument.
            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.NgaySinh), typeof(DateTime));
            column.Caption = dicCaption[colNgaySinh] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.NgaySinh);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.CCNS), typeof(string));
            column.Caption = dicCaption[colCCNS] + (++col) + xCol;
            // The type argument follows the lambda's result, which is int here, even though the
            // column itself holds strings.
            DataTableProcess.Map_Property<int>(column, Map_Column, (ns_hosonhansu _) => _.CCNS);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.GioiTinh), typeof(string));
            column.Caption = dicCaption[colGioiTinh] + (++col) + xCol;
            DataTableProcess.Map_Property<int>(column, Map_Column, (ns_hosonhansu _) => _.GioiTinh);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.SDT), typeof(string));
            column.Caption = dicCaption[colDienThoai] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.SoDienThoaiLH);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.CMND), typeof(string));
            column.Caption = dicCaption[colCMND] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.CMT);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.QuocGia), typeof(string));
            column.Caption = dicCaption[colQuocGia] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.QuocTich);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.DanToc), typeof(string));
            column.Caption = dicCaption[colDanToc] + (++col) + xCol;
            // DanToc is mapped with int?, so the source value may be missing.
            DataTableProcess.Map_Property<int?>(column, Map_Column, (ns_hosonhansu _) => _.DanToc);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaTinh_KS), typeof(string));
            column.Caption = dicCaption[colMaTinh_KS] + (++col) + xCol;
            // The three _KS columns come from the KhaiSinh address fields. The three _HS columns
            // below come from the DiaChi fields.
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.KhaiSinhTinhThanh);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaHuyen_KS), typeof(string));
            column.Caption = dicCaption[colMaHuyen_KS] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.KhaiSinhQuanHuyen);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaXa_KS), typeof(string));
            column.Caption = dicCaption[colMaXa_KS] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.KhaiSinhPhuongXa);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaTinh_HS), typeof(string));
            column.Caption = dicCaption[colMaTinh_HS] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.DiaChiTinhThanh);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaHuyen_HS), typeof(string));
            column.Caption = dicCaption[colMaHuyen_HS] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.DiaChiQuanHuyen);

            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.MaXa_HS), typeof(string));
            column.Caption = dicCaption[colMaXa_HS] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.DiaChiPhuongXa);


            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.DiaChi_HS), typeof(string));
            column.Caption = dicCaption[colDiaChi_HS] + (++col) + xCol;
            DataTableProcess.Map_Property<string>(column, Map_Column, (ns_hosonhansu _) => _.DiaChi);

            // GhiChu is numbered 19 and gets a caption only. Because it has no Map_Property call,
            // it is not filled from ns_hosonhansu through this mapping.
            column = dtbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_BSTT_dt _) => _.GhiChu), typeof(string));
            column.Caption = dicCaption[colGhiChu] + (++col) + xCol;
            return dtbl;
        }


    }
}
