/*
 * The abstract base owns the result grid and a top panel. Each subclass constructor adds its own
 * inputs to that panel and then the button from NutTraCuu. This works because the base constructor
 * has already created the panel by the time the subclass constructor runs. A click loads every
 * sick-leave record through the service, keeps those the subclass's Chon accepts, and shows seven
 * fields of each. All filtering happens in memory after the full list is loaded.
 */
namespace vBHXH.Frm {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;

    /// <summary>
    /// Looks up the sick-leave records (ns_hosonhansu_NghiOm) behind the certificates of leave on social insurance:
    /// TraCuuGCNHuongBHXH_ThoiGian by the date range of the leave, TraCuuGCNHuongBHXH_Seri by the certificate's
    /// number (the record's Ma).
    /// </summary>
    public abstract class TraCuuGCNHuongBHXH : UserControl {
        private readonly DataGridView dgvKetQua = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };

        protected TraCuuGCNHuongBHXH() {
            // GetType gives the concrete subclass, so each lookup control is named after its own
            // class.
            Name = GetType().Name;
            Dock = DockStyle.Fill;
            Controls.Add(dgvKetQua);
            Controls.Add(panel);
        }

        protected Button NutTraCuu() {
            var btnTraCuu = new Button { Text = "Tra cứu", Width = 100 };
            btnTraCuu.Click += (s, e) => dgvKetQua.DataSource = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_NghiOmService>().Get_All()
                .Where(Chon).Select(x => new { x.Ma, x.HoTenNV, x.TenBenh, x.NoiKCB, x.NgayNhapVien, x.NgayRaVien, x.GhiChu }).ToList();
            return btnTraCuu;
        }

        protected abstract bool Chon(ns_hosonhansu_NghiOm nghiOm);

        /// <summary>
        /// Accepts a day-first date with two-digit or single-digit day and month, or an ISO
        /// year-month-day string. Any other text, and null, gives null rather than throwing.
        /// </summary>
        protected static DateTime? Ngay(string s) {
            return DateTime.TryParseExact(s, new[] { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;
        }
    }

    public class TraCuuGCNHuongBHXH_ThoiGian : TraCuuGCNHuongBHXH {
        /// <summary>
        /// The range starts one month before today. The end picker starts at today's date.
        /// </summary>
        private readonly DateTimePicker dtpTuNgay = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddMonths(-1) };
        private readonly DateTimePicker dtpDenNgay = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public TraCuuGCNHuongBHXH_ThoiGian() {
            panel.Controls.AddRange(new Control[] { new Label { Text = "Từ ngày", AutoSize = true }, dtpTuNgay, new Label { Text = "Đến ngày", AutoSize = true }, dtpDenNgay, NutTraCuu() });
        }

        protected override bool Chon(ns_hosonhansu_NghiOm nghiOm) {
            var tu = Ngay(nghiOm.NgayNhapVien);
            // An unreadable or empty discharge date treats the stay as the admission day alone.
            var den = Ngay(nghiOm.NgayRaVien) ?? tu;
            // This is an overlap test on whole days. A record is kept when its stay starts no
            // later than the end of the range and ends no earlier than its start. For example,
            // with a range of days 1–10, a stay of days 8–15 is kept. A record whose admission
            // date cannot be read is never kept.
            return tu != null && tu <= dtpDenNgay.Value.Date && den >= dtpTuNgay.Value.Date;
        }
    }

    public class TraCuuGCNHuongBHXH_Seri : TraCuuGCNHuongBHXH {
        private readonly TextBox txtSeri = new TextBox { Width = 200 };

        public TraCuuGCNHuongBHXH_Seri() {
            panel.Controls.AddRange(new Control[] { new Label { Text = "Số seri", AutoSize = true }, txtSeri, NutTraCuu() });
        }

        protected override bool Chon(ns_hosonhansu_NghiOm nghiOm) {
            // Both sides are trimmed and compared ignoring case. An empty box matches only records
            // whose Ma is blank, never one whose Ma is null.
            return string.Equals(nghiOm.Ma?.Trim(), txtSeri.Text.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
