/*
 * Loads the province, district and ward catalogues once, when the form first loads, into one flat
 * list held in _danhMuc. The grid then shows that list, filtered in memory on every keystroke, so
 * typing never queries the services again. Until Load has run, _danhMuc is empty and any filtering
 * shows no rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.Frm
{
    /// <summary>
    /// Looks up the administrative catalogue (province, district, ward codes and names, tables dm_tinh, dm_huyen and
    /// dm_xa): every ward with its district and province, narrowed to the rows whose code or name holds the text typed.
    /// </summary>
    public class TraCuuDMHT : Form
    {
        private readonly TextBox txtTimKiem = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private List<DonViHanhChinh> _danhMuc = new List<DonViHanhChinh>();

        public TraCuuDMHT()
        {
            Text = "Tra cứu danh mục hành chính";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 560);
            // WinForms docks the last-added control first, so the label takes the very top edge,
            // the search box sits below it, and the grid, added first, fills the space that is
            // left.
            Controls.Add(grid);
            Controls.Add(txtTimKiem);
            Controls.Add(new Label { Text = "Tìm mã hoặc tên (tỉnh, huyện, xã):", Dock = DockStyle.Top, Height = 20 });
            txtTimKiem.TextChanged += (s, e) => HienThi(txtTimKiem.Text);
            Load += (s, e) =>
            {
                _danhMuc = DanhMuc();
                HienThi("");
            };
        }

        /// <summary>One row a province, a district and a ward, each with the names of the units above it.</summary>
        private static List<DonViHanhChinh> DanhMuc()
        {
            var tinh = IoC.Resolve<Idm_tinhService>().Get_All();
            var huyen = IoC.Resolve<Idm_huyenService>().Get_All();
            // Grouping keeps the first name when a code repeats, so duplicate codes do not make
            // ToDictionary throw. A null code becomes the key "" because a Dictionary key cannot
            // be null.
            var tenTinh = tinh.GroupBy(t => t.ma_tinh ?? "").ToDictionary(g => g.Key, g => g.First().ten_tinh);
            var tenHuyen = huyen.GroupBy(h => h.ma_huyen ?? "").ToDictionary(g => g.Key, g => g.First().ten_huyen);
            // Returns "" when the code is null or has no entry, so a district or ward whose parent
            // is missing still gets a row, just with an empty parent name.
            Func<Dictionary<string, string>, string, string> ten = (d, ma) => d.TryGetValue(ma ?? "", out var t) ? t : "";
            // Province rows leave the district and ward codes null, and district rows leave the
            // ward code null. The default string ordering puts null first, so a unit always
            // precedes the units under it. For example, rows (01,-,-), (01,001,-) and
            // (01,001,00001) sort in that order.
            return tinh.Select(t => new DonViHanhChinh { MaTinh = t.ma_tinh, TenTinh = t.ten_tinh })
                .Concat(huyen.Select(h => new DonViHanhChinh { MaTinh = h.ma_tinh, TenTinh = ten(tenTinh, h.ma_tinh), MaHuyen = h.ma_huyen, TenHuyen = h.ten_huyen }))
                .Concat(IoC.Resolve<Idm_xaService>().Get_All().Select(x => new DonViHanhChinh
                {
                    MaTinh = x.ma_tinh, TenTinh = ten(tenTinh, x.ma_tinh), MaHuyen = x.ma_huyen, TenHuyen = ten(tenHuyen, x.ma_huyen), MaXa = x.ma_xa, TenXa = x.ten_xa
                }))
                .OrderBy(d => d.MaTinh).ThenBy(d => d.MaHuyen).ThenBy(d => d.MaXa).ToList();
        }

        private void HienThi(string timKiem)
        {
            timKiem = timKiem.Trim();
            // After trimming, an empty search shows every row. Otherwise a row is kept if any of
            // its six fields contains the text, ignoring case under the current culture, and null
            // fields are skipped. ToList gives the grid a fresh list for each search.
            grid.DataSource = _danhMuc.Where(d => timKiem.Length == 0 || new[] { d.MaTinh, d.TenTinh, d.MaHuyen, d.TenHuyen, d.MaXa, d.TenXa }
                .Any(v => v != null && v.IndexOf(timKiem, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
        }

        /// <summary>
        /// The grid generates one column per public property, headed with the property name.
        /// </summary>
        public class DonViHanhChinh
        {
            public string MaTinh { get; set; }
            public string TenTinh { get; set; }
            public string MaHuyen { get; set; }
            public string TenHuyen { get; set; }
            public string MaXa { get; set; }
            public string TenXa { get; set; }
        }
    }
}
