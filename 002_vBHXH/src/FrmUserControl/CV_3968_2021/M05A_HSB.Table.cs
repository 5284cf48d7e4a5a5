/*
 * Builds an empty DataTable whose column set and numbered captions depend on a case string. Column
 * names come from NameProperty on _mapName1, _mapName2 or _mapName3, given a property lambda. An
 * Id column always comes first, then a "_sMa" column, then the case-specific columns, and a "_xoa"
 * flag column always comes last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq.Expressions;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using nhibernateCor.Domain;

using qualaza;

using vBHXH.Utils;
using vBHXH.Base;

using Expression = System.Linq.Expressions.Expression;

namespace vBHXH.FrmUserControl.CV_3968_2021 {
    public partial class M05A_HSB : FunctionControlHasGrid {
        public DataTable GetTable(string type = "TH1") {
            // i is the running caption number and is post-incremented on every captioned column,
            // so captions are numbered in the order the columns are added.
            int i = 1;
            DataTable table = new DataTable();
            DataColumn col;

            // The record's Id (the layouts hide it, deleting a row queues it) is added first and
            // gets no caption, so it does not consume a number from i.
            col = table.Columns.Add("Id", typeof(int));
            // Without this default, rows added without an Id would hold DBNull instead of 0.
            col.DefaultValue = 0;

            // _sMa always takes "Cột 1", so the case-specific columns start numbering at 2.
            col = table.Columns.Add("_sMa", typeof(string));  col.Caption = "Cột " + i++ + " - Số thứ tự escape";

            // Any value other than "TH1" or "TH2", including null, falls to the default branch.
            switch (type) {
                case "TH1":
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.Ngay), typeof(DateTime)); col.Caption = "Cột " + i++ + " - Ngày xảy ra";
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.BienBanTnldSo), typeof(string)); col.Caption = "Cột " + i++ + " - Biên bản TNLĐ số";
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.BienBanTnldNgay), typeof(DateTime)); col.Caption = "Cột " + i++ + " - Biên bản TNLĐ ngày";
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.NoiCap), typeof(string)); col.Caption = "Cột " + i++ + " - Nơi cấp";

                    // For TH1, the four date and record columns are Cột 2 to 5, these six flags
                    // are Cột 6 to 11, and the two TNGT columns are 12 and 13. The flag captions
                    // TH1 to TH6 map to TruongHop0 to TruongHop5.
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.TruongHop0), typeof(bool)); col.Caption = "Cột " + i++ + " - TH1";
                    // Each flag defaults to false, so a new row reads false rather than DBNull.
                    col.DefaultValue = false;
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.TruongHop1), typeof(bool)); col.Caption = "Cột " + i++ + " - TH2";
                    col.DefaultValue = false;
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.TruongHop2), typeof(bool)); col.Caption = "Cột " + i++ + " - TH3";
                    col.DefaultValue = false;
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.TruongHop3), typeof(bool)); col.Caption = "Cột " + i++ + " - TH4";
                    col.DefaultValue = false;
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.TruongHop4), typeof(bool)); col.Caption = "Cột " + i++ + " - TH5";
                    col.DefaultValue = false;
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.TruongHop5), typeof(bool)); col.Caption = "Cột " + i++ + " - TH6";
                    col.DefaultValue = false;

                    col = table.Columns.Add(_mapName2.NameProperty(p => p.BienBanTngtSo), typeof(string)); col.Caption = "Cột " + i++ + " - Biên bản TNGT số";
                    col = table.Columns.Add(_mapName2.NameProperty(p => p.BienBanTngtNgay), typeof(DateTime)); col.Caption = "Cột " + i++ + " - Biên bản TNGT ngày";
                    break;
                case "TH2":
                    // For TH2, these four columns are numbered Cột 2 to 5.
                    col = table.Columns.Add(_mapName3.NameProperty(p => p.Ngay), typeof(DateTime)); col.Caption = "Cột " + i++ + " - Ngày xảy ra";
                    col = table.Columns.Add(_mapName3.NameProperty(p => p.GiayKhamSo), typeof(string)); col.Caption = "Cột " + i++ + " - Giấy khám số";
                    col = table.Columns.Add(_mapName3.NameProperty(p => p.GiayKhamNgay), typeof(DateTime)); col.Caption = "Cột " + i++ + " - Giấy khám ngày";
                    col = table.Columns.Add(_mapName3.NameProperty(p => p.NoiCap), typeof(string)); col.Caption = "Cột " + i++ + " - Nơi cấp";
                    break;
                default:
                    // For the default case, Tên is Cột 2 and Mã đơn vị is Cột 3.
                    col = table.Columns.Add(_mapName1.NameProperty(p => p.Ten), typeof(string)); col.Caption = "Cột " + i++ + " - Tên";
                    col = table.Columns.Add(_mapName1.NameProperty(p => p.Ma), typeof(string)); col.Caption = "Cột " + i++ + " - Mã đơn vị";
                    break;
            }

            // _xoa gets no Caption, so its caption stays equal to its column name. It defaults to
            // false, so new rows start unflagged.
            col = table.Columns.Add("_xoa", typeof(bool));
            col.DefaultValue = false;

            // The table has its schema only and no rows.
            return table;
        }
    }
}
