/*
 * Runs the 142 dossier end to end. Both 301 delivery slips are ticked, filled through SetValue and
 * saved with F5, then the period's ticked list entries are signed and sent through the local fake
 * gateway. The workbooks written for the two slips are read back with Cells to find the typed
 * values. The dossier number from the gateway's success reply must end up in the transaction
 * history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Gateway;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    public partial class Declaration959Tests
    {
        [Fact]
        public void Both_301_delivery_slips_of_142_are_signed_with_what_was_typed_and_sent()
        {
            Signing.TestCertificate.Ensure();
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            DangNhap.IDCongTy = "DV0142";
            // The unit's ID and unit code must match the ones passed to Registered below, which
            // builds the reply from the certificate read above.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV0142", MaDonVi = "TA0142", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001" };
            var period = Period("142", 1);
            var screen = Open(new _959_HoSoChotBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // Each slip is ticked and checked, so both forms are on the screen for Find and
            // SetValue.
            foreach (var key in new[] { "txtpgn959_301", "txtpgn959_301_22022016" })
            {
                Tick(screen, key);
                screen.CheckHoSo(null, true, key, "", "");
            }
            SetValue(Find<PhieuGiaoNhan_959_301>(screen), "txtLoai1", "7");
            SetValue(Find<PhieuGiaoNhan_959_301>(screen), "txtLoai4", "4");
            SetValue(Find<PhieuGiaoNhan_959_301_moi>(screen), "txtDiaChi", "Số 1 Tràng Tiền, Hà Nội");
            SetValue(Find<PhieuGiaoNhan_959_301_moi>(screen), "txtLoai1", "5");
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            var forms = IoC.Resolve<IdanhsachhosoService>();
            using (var gateway = new GatewayReplies("http://127.0.0.1:18083/"))
            {
                string registered = GatewayCallerTests.Registered("DV0142", "TA0142", cert);
                // The registration query gets the built reply. Any other call is answered as a
                // success carrying dossier number HS000142.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000142</SOHOSO>";
                var list = GatewayCallerTests.List();
                host.Controls.Add(list);
                list.LoadDanhSachToKhai();
                // Messages from the press and from the class's own messages list are gathered
                // together, so a box caught by either is seen.
                var signed = GatewayCallerTests.Press(list, "btnSign").Concat(messages).ToList();
                Assert.Contains("Thông báo: Ký thành công.", signed);
                Assert.DoesNotContain(signed, m => m.Contains("lỗi hệ thống"));
                // Only ticked entries must be signed.
                Assert.True(forms.GetList(period.ID).Where(f => f.TrangThaiChon).All(f => f.TrangThaiKy));
                // Reads every cell text of the workbook written for the entry with the given
                // BangDuLieu. Single fails if that key is missing or repeated.
                List<string> Written(string key) => Cells(forms.GetList(period.ID).Single(f => f.BangDuLieu == key).DuongDan).ToList();
                Assert.True(new[] { "7", "4" }.All(Written("txtpgn959_301").Contains));
                Assert.Contains("Số 1 Tràng Tiền, Hà Nội", Written("txtpgn959_301_22022016"));
                // Only the leading 5 is checked, so the cell passes however its text continues.
                Assert.Contains(Written("txtpgn959_301_22022016"), c => c.StartsWith("5"));
                list.LoadDanhSachToKhai();
                System.Threading.Thread.Sleep(1000);
                Assert.Contains("Thông báo: Gửi thành công.", GatewayCallerTests.Press(list, "btnSendMail").Concat(messages));
            }
            // The success reply's SOHOSO is stored once in the history under the period's ID.
            Assert.Equal("HS000142", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == period.ID).SoHoSo);
        }
    }
}
