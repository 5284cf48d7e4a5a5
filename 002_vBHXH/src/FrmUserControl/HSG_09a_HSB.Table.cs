/*
 * Builds an empty DataTable whose columns describe one of two grid layouts, picked by a layout
 * key. Typed columns take their names from _mapName or _mapName2, applied to property lambdas on
 * hsg_09A_HSB_dt or hsg_09A_HSB_dt2. Captions are a label, then a running counter, then "_v'".
 * Both layouts start with Id, SoTT and DaChon and end with SelectedRow.
 */
using System;
using System.Data;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class HSG_09a_HSB : FunctionControlHasGrid
    {
        /// <summary>
        /// Any key other than "TH2", including "TH1" and null, gets the default layout.
        /// </summary>
        public DataTable GetTable(string type = "TH1")
        {
            // Counter for captions, read and then incremented per captioned column, so DaChon gets
            // "DaChon1_v'" and the next captioned column gets number 2.
            int num = 1;
            DataTable dataTable = new DataTable();
            // Id and SoTT default to 0, so new rows hold 0 rather than DBNull in these int
            // columns.
            DataColumn dataColumn = dataTable.Columns.Add("Id", typeof(int));
            dataColumn.DefaultValue = 0;
            // The column name is whatever the mapper returns for the property, not the property
            // name written here.
            dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.SoTT), typeof(int));
            dataColumn.DefaultValue = 0;
            dataColumn = dataTable.Columns.Add("DaChon", typeof(string));
            dataColumn.Caption = "DaChon" + num++ + "_v'";

            switch (type)
            {
                // The default label comes first, but a C# switch still sends "TH2" to its own
                // case, since label order does not decide matching.
                default:
                    {
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.HovaTen), typeof(string));
                        dataColumn.Caption = "HovaTen" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.MoiQuanHe), typeof(string));
                        dataColumn.Caption = "MoiQuanHe" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.CCNS), typeof(string));
                        dataColumn.Caption = "SocongdanBHXH" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.NgaySinh), typeof(DateTime));
                        dataColumn.Caption = "Ngaythangnamsinh" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.GioiTinh), typeof(string));
                        dataColumn.Caption = "GT" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.DiaChi), typeof(string));
                        dataColumn.Caption = "N4_D4" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.SoDinhDanh), typeof(string));
                        dataColumn.Caption = "SoTinh" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.MucThuNhap), typeof(string));
                        dataColumn.Caption = "Muctiennghihuong" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.TyLe), typeof(string));
                        // Trace for the default layout: DaChon 1, HovaTen 2, MoiQuanHe 3 and so
                        // on, so this caption is "MucNSNN10_v'" and DieuKien gets 11.
                        dataColumn.Caption = "MucNSNN" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.DieuKien), typeof(string));
                        dataColumn.Caption = "DieuKien" + num++ + "_v'";
                        // MaGiaDinh gets no caption, so its Caption falls back to its column name,
                        // as for Id, SoTT and SelectedRow.
                        dataColumn = dataTable.Columns.Add(_mapName.NameProperty((hsg_09A_HSB_dt p) => p.MaGiaDinh), typeof(int));
                        break;
                    }
                case "TH2":
                    {
                        // TH2 uses the second mapper and row type, and its counter runs from 2 to
                        // 6, ending at "N4_D45_v'"… no, at "N4_D46_v'".
                        dataColumn = dataTable.Columns.Add(_mapName2.NameProperty((hsg_09A_HSB_dt2 p) => p.HovaTen_HTC), typeof(string));
                        dataColumn.Caption = "HovaTen1" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName2.NameProperty((hsg_09A_HSB_dt2 p) => p.HovaTen_NTC), typeof(string));
                        dataColumn.Caption = "HovaTen2" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName2.NameProperty((hsg_09A_HSB_dt2 p) => p.MoiQuanHe), typeof(string));
                        dataColumn.Caption = "MoiQuanHe" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName2.NameProperty((hsg_09A_HSB_dt2 p) => p.SoDinhDanh), typeof(string));
                        dataColumn.Caption = "Chungminhthu" + num++ + "_v'";
                        dataColumn = dataTable.Columns.Add(_mapName2.NameProperty((hsg_09A_HSB_dt2 p) => p.DiaChi), typeof(string));
                        dataColumn.Caption = "N4_D4" + num++ + "_v'";
                        break;
                    }
            }
          
                // Added after the switch, so SelectedRow is the last column in either layout and
                // starts false for new rows.
                dataColumn = dataTable.Columns.Add("SelectedRow", typeof(bool));
                dataColumn.DefaultValue = false;
            return dataTable;
        }
    }
}
