using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.Frm
{
    /// <summary>
    /// The period picker that opens every declaration screen: the user picks the batch (đợt), month and year, and
    /// LstKyKeKhai holds the company's period of that function for them (created when there is none yet). It stays
    /// empty when the user closes the picker, and the caller then opens nothing.
    /// </summary>
    public class FrmChonKyKeKhai : Form
    {
        private readonly IkykekhaiService _kykekhaiSrv = IoC.Resolve<IkykekhaiService>();
        private readonly string _maChucNang;
        private readonly NumericUpDown numDot = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 1 };
        private readonly NumericUpDown numThang = new NumericUpDown { Minimum = 1, Maximum = 12, Value = DateTime.Now.Month };
        private readonly NumericUpDown numNam = new NumericUpDown { Minimum = 2000, Maximum = 2100, Value = DateTime.Now.Year };

        public List<kykekhai> LstKyKeKhai { get; private set; }

        public FrmChonKyKeKhai(string maChucNang)
        {
            _maChucNang = maChucNang;
            LstKyKeKhai = new List<kykekhai>();
            Text = "Chọn kỳ kê khai";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 160);
            Controls.Add(new Label { Text = "Đợt", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "Tháng", Location = new Point(20, 53), AutoSize = true });
            Controls.Add(new Label { Text = "Năm", Location = new Point(20, 83), AutoSize = true });
            numDot.SetBounds(120, 20, 160, 23);
            numThang.SetBounds(120, 50, 160, 23);
            numNam.SetBounds(120, 80, 160, 23);
            var btnChon = new Button { Text = "Chọn", Bounds = new Rectangle(100, 115, 85, 30) };
            var btnHuy = new Button { Text = "Hủy", Bounds = new Rectangle(195, 115, 85, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { numDot, numThang, numNam, btnChon, btnHuy });
            AcceptButton = btnChon;
            CancelButton = btnHuy;
            btnChon.Click += (s, e) =>
            {
                Chon((int)numDot.Value, (int)numThang.Value, (int)numNam.Value);
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>The function's period for this batch, month and year, added when the company has none.</summary>
        public void Chon(int dot, int thang, int nam)
        {
            int loai = Loai(_maChucNang);
            string congTyId = DangNhap.ThongTinCongTy.ID;
            LstKyKeKhai = _kykekhaiSrv.GetKyKeKhaiChucNangDot(dot.ToString(), thang.ToString(), nam.ToString(), loai.ToString(), congTyId, 0).ToList();
            if (LstKyKeKhai.Count > 0) return;
            var kekhai = new kykekhai
            {
                Dot = dot,
                Thang = thang,
                Nam = nam,
                Loai = loai,
                Ten = string.Format("Đợt {0} tháng {1}/{2}", dot, thang, nam),
                TaiKhoanId = DangNhap.TaiKhoanId,
                CongTyId = congTyId
            };
            kekhai.ID = _kykekhaiSrv.Add_KyKeKhai(kekhai);
            LstKyKeKhai.Add(kekhai);
        }

        /// <summary>
        /// The period type (kykekhai.Loai) each function's screen reads: the procedure number followed by its kind, as
        /// the screens name them (_600_BaoTang 6001, Loai.HoSoKeHoach 6301, E_PhucLuc_SoHoa.M01A_166 1661, the HSG list
        /// 959207), and for the screens that name none their list's procedure with kind 1. The dossier lists look their
        /// catalogue rows up by it (hoso.LoaiVanBan), the 500-504 and 959 lists besides those of their procedure.
        /// </summary>
        private static readonly Dictionary<string, int> LoaiTheoChucNang = new Dictionary<string, int>
        {
            { "010", 6001 }, { "020", 6001 },
            { "021", 6301 },
            { "022", 1661 }, { "023", 1661 },
            { "030", 39681 }, { "031", 39681 },
            { "080", 5001 }, { "081", 5001 }, { "082", 5001 },
            { "100", 5011 },
            { "200", 5021 },
            { "110", 5031 },
            { "130", 5041 },
            { "141", 95911 },
            { "142", 95921 },
            { "150", 95931 },
            { "160", 959207 }
        };

        /// <summary>The period type of a function; 0 for a code that opens no declaration screen.</summary>
        private static int Loai(string maChucNang)
        {
            int loai;
            return LoaiTheoChucNang.TryGetValue(maChucNang ?? "", out loai) ? loai : 0;
        }
    }
}
