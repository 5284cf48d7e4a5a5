/*
 * Lets the user tick employees from all personnel records and fill in one option and a set of text
 * fields. On confirm, it copies them into public fields that the calling screen reads after the
 * dialog closes with OK. The constructor loads the records once and lists them in the same order
 * as _nhansu, so a checked index maps straight back to its record. The click handler is the only
 * code that sets the public fields; until it runs, the lists are empty and the strings are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Picks employees from the personnel records (ns_hosonhansu) for the DK04 declarations (DK04_959, DK04_HSSV12_959, DK04_TS_959)
    /// together with the option, address, class and payment values those screens copy into each new row.
    /// new FrmLinkDataHSNS_DK04() returns full names, (false) record ids and (true) personnel codes in listhsns,
    /// as DK04_959, DK04_HSSV12_959 and DK04_TS_959 look them up.
    /// </summary>
    public class FrmLinkDataHSNS_DK04 : Form
    {
        public List<string> listhsns = new List<string>();
        public List<string> PhongBan = new List<string>();
        public List<string> STTHSSV = new List<string>();
        public string PA, Tinh, Huyen, Xa, TenThon, DiaChi, SoThang, SoTienDong, NgayThuTien, MaLop, TenLop, STLT, TuNgay;

        /// <summary>
        /// Null for the parameterless constructor; otherwise the value passed in, which picks both
        /// the option list and the key that goes into listhsns.
        /// </summary>
        private readonly bool? _flagSearch;
        private readonly List<ns_hosonhansu> _nhansu;
        private readonly CheckedListBox _clbNhanSu = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly ComboBox _cboPA = new ComboBox();
        private readonly Dictionary<string, TextBox> _txt = new Dictionary<string, TextBox>();

        public FrmLinkDataHSNS_DK04() : this(null) { }

        public FrmLinkDataHSNS_DK04(bool flagSearch) : this((bool?)flagSearch) { }

        private FrmLinkDataHSNS_DK04(bool? flagSearch)
        {
            _flagSearch = flagSearch;
            Text = "Lấy dữ liệu từ hồ sơ nhân sự";
            Size = new System.Drawing.Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            // A null result from GetAll is replaced by an empty list, so the form opens with
            // nothing to pick instead of failing.
            _nhansu = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>().GetAll() ?? new List<ns_hosonhansu>();
            foreach (var ns in _nhansu) _clbNhanSu.Items.Add(string.Format("{0} - {1} ({2})", ns.MaHSNS, ns.HovaTen, ns.TenPhongBan));
            // Only true selects the insurance-kind options; false and null both get the numbered
            // plan list.
            _cboPA.Items.AddRange(flagSearch == true
                ? new object[] { "BHYT - Ốm đau", "BHYT - Thai sản", "BHYT - Tai nạn lao động", "BHYT - Ốm đau - Thai sản", "BHYT - Ốm đau - Thai sản - Tai nạn lao động", "BHTN, BHYT - Ốm đau", "BHTN, BHYT - Thai sản", "BHTN, BHYT - Tai nạn lao động" }
                : new object[] { "Phương án 1", "Phương án 2", "Phương án 3", "Phương án 4", "Phương án 5", "Phương án 6", "Phương án 7", "đ. Nghỉ mổ" });
            var pnl = new TableLayoutPanel { Dock = DockStyle.Right, Width = 300, ColumnCount = 2, AutoScroll = true };
            pnl.Controls.Add(new Label { Text = "Phương án", AutoSize = true });
            pnl.Controls.Add(_cboPA);
            // Each name is both the label text and the dictionary key that btnOk_Click reads back,
            // so the names here and there must stay in step.
            foreach (var name in new[] { "Tinh", "Huyen", "Xa", "TenThon", "DiaChi", "SoThang", "SoTienDong", "NgayThuTien", "MaLop", "TenLop", "STLT", "TuNgay" })
            {
                pnl.Controls.Add(new Label { Text = name, AutoSize = true });
                pnl.Controls.Add(_txt[name] = new TextBox { Width = 180 });
            }
            var btnOk = new Button { Text = "Lấy dữ liệu", Dock = DockStyle.Bottom };
            btnOk.Click += btnOk_Click;
            Controls.Add(_clbNhanSu);
            Controls.Add(pnl);
            Controls.Add(btnOk);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Cleared first so a second click does not append to the results of the first.
            listhsns.Clear(); PhongBan.Clear(); STTHSSV.Clear();
            var stt = 0;
            // The three lists stay parallel, with position k of each belonging to the same checked
            // employee. With two rows ticked, STTHSSV gets "1" and "2".
            foreach (int i in _clbNhanSu.CheckedIndices)
            {
                var ns = _nhansu[i];
                listhsns.Add(_flagSearch == null ? ns.HovaTen : _flagSearch.Value ? ns.MaHSNS : ns.id.ToString());
                PhongBan.Add(ns.TenPhongBan);
                STTHSSV.Add((++stt).ToString());
            }
            // Read even when nothing is chosen, so PA can be empty; the combo keeps its default
            // editable style, so free text is possible too.
            PA = _cboPA.Text;
            Tinh = _txt["Tinh"].Text; Huyen = _txt["Huyen"].Text; Xa = _txt["Xa"].Text; TenThon = _txt["TenThon"].Text; DiaChi = _txt["DiaChi"].Text;
            SoThang = _txt["SoThang"].Text; SoTienDong = _txt["SoTienDong"].Text; NgayThuTien = _txt["NgayThuTien"].Text;
            MaLop = _txt["MaLop"].Text; TenLop = _txt["TenLop"].Text; STLT = _txt["STLT"].Text; TuNgay = _txt["TuNgay"].Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
