/*
 * Routes a menu key string to a screen in the main form's panel1. ChonChucNang matches the key in
 * one switch, builds the matching user control and hands it to ControlsProcess.AddControlToPanel.
 * Numbered keys such as 102_DongBHYT first open FrmChonKyKeKhai modally, and build a screen only
 * when its LstKyKeKhai list is non-empty; that list then goes to the screen's LoadKyKeKhai. Many
 * of those screens then have their events subscribed to this form's ShowLoading, KillLoading,
 * UpdateLoading, ShowThreadLoading and CloseThreadLoading handlers. Directory and staff-list keys
 * build a screen directly, the DKDichVu keys run a sync step first, and any exception is caught
 * and passed to ShowException.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FormMainXpHN : BaseForm
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own frame in stack
        /// traces. Each call shows at most one new screen or dialog. An empty key does nothing. A
        /// key that matches no case reaches the default message. A null key passes the empty-string
        /// test below, matches no case and so also reaches the default message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChonChucNang(string strChucNang, bool phimTat = true)
        {
            // Every branch runs inside this try. A failure in a picker, a screen constructor,
            // LoadKyKeKhai, Load_PhongBan or the sync step ends the call at the catch, and nothing
            // here removes a control that was already added to panel1 before the failure.
            try
            {
                // This key is tested before the empty check and the switch, so it never reaches
                // the default message. It shows a notice and then still opens ThongTinDonVi, the
                // same screen type that 101_Thongtinkhaosatchitieu opens.
                if (strChucNang == @"DunglaiPhannem")
                {
                    MessageBox.Show(
                        @"Hãy sử dụng file sửa đới để sửa");
                    // A fresh ThongTinDonVi is built on every call; it is not reused from an
                    // earlier call.
                    var f = new ThongTinDonVi();
                    ControlsProcess.AddControlToPanel(panel1, f);
                    // Returning here skips the switch below, so this key adds exactly one screen,
                    // after the message box has been dismissed.
                    return;
                }

                // An empty key skips everything and returns silently, with no screen and no
                // message.
                if (strChucNang != @"")
                {
                    // Constant cases compare by exact, case-sensitive string equality, so
                    // "102_dongbhyt" would fall through to the default. Because the txt104 case is
                    // a guarded pattern, cases are tried in their listed order, and that case's
                    // position relative to the constant keys decides which one wins on a tie.
                    switch (strChucNang)
                    {
                        // The simple keys build a screen with no arguments and add it straight to
                        // panel1. They use no picker and wire no events.
                        case "101_Thongtinkhaosatchitieu":
                            var thongTinDonVi = new ThongTinDonVi();
                            ControlsProcess.AddControlToPanel(panel1, thongTinDonVi);
                            break;
                        case "111_Thongtinchitieunguoilaodong":
                            var thongTinTaiKhoan = new ThongTinTaiKhoan();
                            ControlsProcess.AddControlToPanel(panel1, thongTinTaiKhoan);
                            break;
                        case "ma_HuongDan_01":
                            // DataBackup, DataRestore and ConfigEmail are added inline with no
                            // local variable, because nothing else is done with them after they
                            // are added.
                            ControlsProcess.AddControlToPanel(panel1, new DataBackup());
                            break;
                        case "ma_HuongDan_02":
                            ControlsProcess.AddControlToPanel(panel1, new DataRestore());
                            break;
                        case "config_email":
                            ControlsProcess.AddControlToPanel(panel1, new ConfigEmail());
                            break;
                        // Picker pattern used by every numbered key: FrmChonKyKeKhai receives the
                        // key, and ShowDialog blocks until the user closes it. LstKyKeKhai then
                        // holds the chosen entries.
                        case "102_DongBHYT":
                            var chon102DongBhyt = new FrmChonKyKeKhai(strChucNang);
                            chon102DongBhyt.ShowDialog();
                            // BringToFront and Focus run only after the modal dialog has closed,
                            // because ShowDialog returns only then.
                            chon102DongBhyt.BringToFront();
                            chon102DongBhyt.Focus();
                            // An empty list means nothing was chosen, and the branch ends with no
                            // screen added. This branch disposes the picker on this exit and on
                            // the normal one, in both cases after its list has been read.
                            if (chon102DongBhyt.LstKyKeKhai.Count <= 0) { chon102DongBhyt.Dispose(); break; }
                            // _102_DongBHYT, _103_ThuBHXH and _103d_CapLaiTheBHYTHangNam take the
                            // first chosen entry in their constructor and the whole list in
                            // LoadKyKeKhai. For example, with two entries A and B, the constructor
                            // gets A and LoadKyKeKhai gets A and B. The count check above
                            // guarantees that index 0 exists.
                            var f102 = new _102_DongBHYT(chon102DongBhyt.LstKyKeKhai[0]);
                            // The screen is added to panel1 before LoadKyKeKhai runs, so loading
                            // happens on a control that is already in the panel.
                            ControlsProcess.AddControlToPanel(panel1, f102);
                            f102.LoadKyKeKhai(chon102DongBhyt.LstKyKeKhai);
                            chon102DongBhyt.Dispose();
                            // The 102, 103 and 103d branches subscribe none of their screen's
                            // events to this form's loading handlers.
                            break;
                        case "103_ThuBHXH":
                        // Both keys share one branch and one screen type. The actual key is still
                        // passed to FrmChonKyKeKhai, so only the picker and the list it returns
                        // can differ between them.
                        case "103_ThuBHTN":
                            var chon103ThuBhxh = new FrmChonKyKeKhai(strChucNang);
                            chon103ThuBhxh.ShowDialog();
                            chon103ThuBhxh.BringToFront();
                            chon103ThuBhxh.Focus();
                            if (chon103ThuBhxh.LstKyKeKhai.Count <= 0) break;
                            // Indexing [0] is reached only when the count check above has passed.
                            var f103 = new _103_ThuBHXH(chon103ThuBhxh.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(panel1, f103);
                            f103.LoadKyKeKhai(chon103ThuBhxh.LstKyKeKhai);
                            break;
                        case "103d_CapLaiTheBHYTHangNam":
                            var chon103DCapLaiTheBhytHangNam = new FrmChonKyKeKhai(strChucNang);
                            chon103DCapLaiTheBhytHangNam.ShowDialog();
                            chon103DCapLaiTheBhytHangNam.BringToFront();
                            chon103DCapLaiTheBhytHangNam.Focus();
                            if (chon103DCapLaiTheBhytHangNam.LstKyKeKhai.Count <= 0) break;
                            // Same shape as 103: the first entry goes to the constructor and the
                            // full list goes to LoadKyKeKhai.
                            var f103D = new _103d_CapLaiTheBHYTHangNam(chon103DCapLaiTheBhytHangNam.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(panel1, f103D);
                            f103D.LoadKyKeKhai(chon103DCapLaiTheBhytHangNam.LstKyKeKhai);
                            break;
                        // MainResource.txt104 is a resource value, not a compile-time constant, so
                        // it cannot be a case label and is matched through a guarded discard
                        // pattern. A type pattern never matches null, so a null key never takes
                        // this branch. If the resource value equals an earlier key, that earlier
                        // case wins; it wins over every key listed after it.
                        case string _ when strChucNang == MainResource.txt104:
                            // The picker gets the resource value, which the guard has made equal
                            // to strChucNang.
                            var Them = new FrmChonKyKeKhai(MainResource.txt104);
                            Them.ShowDialog();
                            Them.BringToFront();
                            Them.Focus();
                            if (Them.LstKyKeKhai.Count <= 0) break;
                            // From here through 403HN, every screen constructor takes no entry,
                            // and the chosen list reaches the screen only through LoadKyKeKhai.
                            var f104 = new _104_TheHSSV();
                            ControlsProcess.AddControlToPanel(panel1, f104);
                            f104.LoadKyKeKhai(Them.LstKyKeKhai);
                            // ShowDialog here is an event declared by the screen, not the
                            // Form.ShowDialog method called on the pickers, and += subscribes this
                            // form's ShowLoading to it. The subscriptions run after LoadKyKeKhai,
                            // so events raised during that call reach none of these handlers.
                            f104.ShowDialog += ShowLoading;
                            f104.CloseDialog += KillLoading;
                            f104.UpdateDialog += UpdateLoading;
                            // Each call builds a new screen, so these handlers attach only to that
                            // new instance. Opening the same key again does not add a second
                            // subscription to an earlier screen.
                            f104.ShowThreadLoading += ShowThreadLoading;
                            f104.KillThreadLoading += CloseThreadLoading;
                            break;
                        // This key is matched explicitly, so it ends without a screen and without
                        // the default message shown for unknown keys.
                        case "104_IN_TONG_HOP_KE_KHAI_THAM_GIA_BHXH_BHYT_BHTN":
                            break;
                        // The branches from here to 403HN follow the same steps as the txt104
                        // branch: picker, empty-list exit, parameterless screen, add to panel1,
                        // LoadKyKeKhai, and then event wiring.
                        case "106_HSDV_NgungChuyen":
                            var chon106HsdvNgungChuyen = new FrmChonKyKeKhai(strChucNang);
                            chon106HsdvNgungChuyen.ShowDialog();
                            chon106HsdvNgungChuyen.BringToFront();
                            chon106HsdvNgungChuyen.Focus();
                            if (chon106HsdvNgungChuyen.LstKyKeKhai.Count <= 0) break;
                            // The screen is built only after the count check, so closing the
                            // picker with nothing chosen creates no _106_HSDV_NgungChuyen.
                            var f106 = new _106_HSDV_NgungChuyen();
                            ControlsProcess.AddControlToPanel(panel1, f106);
                            f106.LoadKyKeKhai(chon106HsdvNgungChuyen.LstKyKeKhai);
                            f106.ShowDialog += ShowLoading;
                            f106.CloseDialog += KillLoading;
                            f106.UpdateDialog += UpdateLoading;
                            f106.ShowThreadLoading += ShowThreadLoading;
                            f106.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "107_HoanTraTien_BH":
                            var chon107HoanTraTienBh = new FrmChonKyKeKhai(strChucNang);
                            chon107HoanTraTienBh.ShowDialog();
                            chon107HoanTraTienBh.BringToFront();
                            chon107HoanTraTienBh.Focus();
                            if (chon107HoanTraTienBh.LstKyKeKhai.Count <= 0) break;
                            var f107 = new _107_HoanTraTien_BH();
                            ControlsProcess.AddControlToPanel(panel1, f107);
                            f107.LoadKyKeKhai(chon107HoanTraTienBh.LstKyKeKhai);
                            // The 107 screen is wired only to ShowThreadLoading and
                            // CloseThreadLoading. It gets none of ShowLoading, KillLoading or
                            // UpdateLoading.
                            f107.ShowThreadLoading += ShowThreadLoading;
                            f107.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "109_BraverixDungDongQuyHuuTriTuTuat":
                            var chon109BraverixDungDongQhtTu = new FrmChonKyKeKhai(strChucNang);
                            chon109BraverixDungDongQhtTu.ShowDialog();
                            chon109BraverixDungDongQhtTu.BringToFront();
                            chon109BraverixDungDongQhtTu.Focus();
                            if (chon109BraverixDungDongQhtTu.LstKyKeKhai.Count <= 0) break;
                            // Same five subscriptions as 104 and 106, in the same order, after the
                            // screen is loaded.
                            var f109 = new _109_BraverixDungDongQuyHuuTriTuTuat();
                            ControlsProcess.AddControlToPanel(panel1, f109);
                            f109.LoadKyKeKhai(chon109BraverixDungDongQhtTu.LstKyKeKhai);
                            f109.ShowDialog += ShowLoading;
                            f109.CloseDialog += KillLoading;
                            f109.UpdateDialog += UpdateLoading;
                            f109.ShowThreadLoading += ShowThreadLoading;
                            f109.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "202_CapTheBHYTTuNguyen":
                            // The 202, 203 and 201 branches differ only in their key and screen
                            // type. Their order in the source does not affect matching, because
                            // constant keys cannot overlap.
                            var chon202CapTheBhytTuNguyen = new FrmChonKyKeKhai(strChucNang);
                            chon202CapTheBhytTuNguyen.ShowDialog();
                            chon202CapTheBhytTuNguyen.BringToFront();
                            chon202CapTheBhytTuNguyen.Focus();
                            if (chon202CapTheBhytTuNguyen.LstKyKeKhai.Count <= 0) break;
                            var f202 = new _202_CapTheBHYTTuNguyen();
                            ControlsProcess.AddControlToPanel(panel1, f202);
                            f202.LoadKyKeKhai(chon202CapTheBhytTuNguyen.LstKyKeKhai);
                            f202.ShowDialog += ShowLoading;
                            f202.CloseDialog += KillLoading;
                            f202.UpdateDialog += UpdateLoading;
                            f202.ShowThreadLoading += ShowThreadLoading;
                            f202.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "203_HoanTraTienBh_TuNguyen":
                            var chon203HoanTraTienBhTuNguyen = new FrmChonKyKeKhai(strChucNang);
                            chon203HoanTraTienBhTuNguyen.ShowDialog();
                            chon203HoanTraTienBhTuNguyen.BringToFront();
                            chon203HoanTraTienBhTuNguyen.Focus();
                            if (chon203HoanTraTienBhTuNguyen.LstKyKeKhai.Count <= 0) break;
                            var f203 = new _203_HoanTraTienBh_TuNguyen();
                            ControlsProcess.AddControlToPanel(panel1, f203);
                            f203.LoadKyKeKhai(chon203HoanTraTienBhTuNguyen.LstKyKeKhai);
                            f203.ShowDialog += ShowLoading;
                            f203.CloseDialog += KillLoading;
                            f203.UpdateDialog += UpdateLoading;
                            f203.ShowThreadLoading += ShowThreadLoading;
                            f203.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "201_DKBHXH_TuNguyen":
                            var chon201DkbhxhTuNguyen = new FrmChonKyKeKhai(strChucNang);
                            chon201DkbhxhTuNguyen.ShowDialog();
                            chon201DkbhxhTuNguyen.BringToFront();
                            chon201DkbhxhTuNguyen.Focus();
                            if (chon201DkbhxhTuNguyen.LstKyKeKhai.Count <= 0) break;
                            var f201 = new _201_DKBHXH_TuNguyen();
                            ControlsProcess.AddControlToPanel(panel1, f201);
                            f201.LoadKyKeKhai(chon201DkbhxhTuNguyen.LstKyKeKhai);
                            f201.ShowDialog += ShowLoading;
                            f201.CloseDialog += KillLoading;
                            f201.UpdateDialog += UpdateLoading;
                            f201.ShowThreadLoading += ShowThreadLoading;
                            f201.KillThreadLoading += CloseThreadLoading;
                            break;
                        // 302, 303, 305, 306 and 311 repeat the same picker, load and five-event
                        // sequence with their own screen types.
                        case "302_DieuChinhThongTin":
                            var chon302DieuChinhThongTin = new FrmChonKyKeKhai(strChucNang);
                            chon302DieuChinhThongTin.ShowDialog();
                            chon302DieuChinhThongTin.BringToFront();
                            chon302DieuChinhThongTin.Focus();
                            if (chon302DieuChinhThongTin.LstKyKeKhai.Count <= 0) break;
                            var f302 = new _302_DieuChinhThongTin();
                            ControlsProcess.AddControlToPanel(panel1, f302);
                            f302.LoadKyKeKhai(chon302DieuChinhThongTin.LstKyKeKhai);
                            f302.ShowDialog += ShowLoading;
                            f302.CloseDialog += KillLoading;
                            f302.UpdateDialog += UpdateLoading;
                            f302.ShowThreadLoading += ShowThreadLoading;
                            f302.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "303_HsdcNhanThanNdl":
                            var chon303HsdcNhanThanNdl = new FrmChonKyKeKhai(strChucNang);
                            chon303HsdcNhanThanNdl.ShowDialog();
                            chon303HsdcNhanThanNdl.BringToFront();
                            chon303HsdcNhanThanNdl.Focus();
                            if (chon303HsdcNhanThanNdl.LstKyKeKhai.Count <= 0) break;
                            var f303 = new _303_HsdcNhanThanNdl();
                            ControlsProcess.AddControlToPanel(panel1, f303);
                            f303.LoadKyKeKhai(chon303HsdcNhanThanNdl.LstKyKeKhai);
                            f303.ShowDialog += ShowLoading;
                            f303.CloseDialog += KillLoading;
                            f303.UpdateDialog += UpdateLoading;
                            f303.ShowThreadLoading += ShowThreadLoading;
                            f303.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "305_HSCapLaiSoBHXHDoMat":
                            var chon305HsCapLaiSoBhxhDoMat = new FrmChonKyKeKhai(strChucNang);
                            chon305HsCapLaiSoBhxhDoMat.ShowDialog();
                            chon305HsCapLaiSoBhxhDoMat.BringToFront();
                            chon305HsCapLaiSoBhxhDoMat.Focus();
                            if (chon305HsCapLaiSoBhxhDoMat.LstKyKeKhai.Count <= 0) break;
                            var f305 = new _305_HSCapLaiSoBHXHDoMat();
                            ControlsProcess.AddControlToPanel(panel1, f305);
                            f305.LoadKyKeKhai(chon305HsCapLaiSoBhxhDoMat.LstKyKeKhai);
                            f305.ShowDialog += ShowLoading;
                            f305.CloseDialog += KillLoading;
                            f305.UpdateDialog += UpdateLoading;
                            f305.ShowThreadLoading += ShowThreadLoading;
                            f305.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "306_CapLaiSoBHDoHuHong":
                            var chon306CapLaiBhDoHuHong = new FrmChonKyKeKhai(strChucNang);
                            chon306CapLaiBhDoHuHong.ShowDialog();
                            chon306CapLaiBhDoHuHong.BringToFront();
                            chon306CapLaiBhDoHuHong.Focus();
                            if (chon306CapLaiBhDoHuHong.LstKyKeKhai.Count <= 0) break;
                            var f306 = new _306_CapLaiSoBHDoHuHong();
                            ControlsProcess.AddControlToPanel(panel1, f306);
                            f306.LoadKyKeKhai(chon306CapLaiBhDoHuHong.LstKyKeKhai);
                            f306.ShowDialog += ShowLoading;
                            f306.CloseDialog += KillLoading;
                            f306.UpdateDialog += UpdateLoading;
                            f306.ShowThreadLoading += ShowThreadLoading;
                            f306.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "311_BHXHDaChot":
                            var chon311BhxhDaChot = new FrmChonKyKeKhai(strChucNang);
                            chon311BhxhDaChot.ShowDialog();
                            chon311BhxhDaChot.BringToFront();
                            chon311BhxhDaChot.Focus();
                            if (chon311BhxhDaChot.LstKyKeKhai.Count <= 0) break;
                            var f311 = new _311_BHXHDaChot();
                            ControlsProcess.AddControlToPanel(panel1, f311);
                            f311.LoadKyKeKhai(chon311BhxhDaChot.LstKyKeKhai);
                            f311.ShowDialog += ShowLoading;
                            f311.CloseDialog += KillLoading;
                            f311.UpdateDialog += UpdateLoading;
                            f311.ShowThreadLoading += ShowThreadLoading;
                            f311.KillThreadLoading += CloseThreadLoading;
                            break;
                        // The local name differs from the key's wording, but the picker still
                        // receives strChucNang unchanged.
                        case "401_DoiTheBHYT":
                            var chon401HoiTheBhyt = new FrmChonKyKeKhai(strChucNang);
                            chon401HoiTheBhyt.ShowDialog();
                            chon401HoiTheBhyt.BringToFront();
                            chon401HoiTheBhyt.Focus();
                            if (chon401HoiTheBhyt.LstKyKeKhai.Count <= 0) break;
                            var f401 = new _401_DoiTheBHYT();
                            ControlsProcess.AddControlToPanel(panel1, f401);
                            f401.LoadKyKeKhai(chon401HoiTheBhyt.LstKyKeKhai);
                            f401.ShowDialog += ShowLoading;
                            f401.CloseDialog += KillLoading;
                            f401.UpdateDialog += UpdateLoading;
                            f401.ShowThreadLoading += ShowThreadLoading;
                            f401.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "402_CapLaiHoacDoiTheBHYT":
                            var chon402CapLaiHoacDoiTheBhyt = new FrmChonKyKeKhai(strChucNang);
                            chon402CapLaiHoacDoiTheBhyt.ShowDialog();
                            chon402CapLaiHoacDoiTheBhyt.BringToFront();
                            chon402CapLaiHoacDoiTheBhyt.Focus();
                            if (chon402CapLaiHoacDoiTheBhyt.LstKyKeKhai.Count <= 0) break;
                            var f402 = new _402_CapLaiHoacDoiTheBHYT();
                            ControlsProcess.AddControlToPanel(panel1, f402);
                            f402.LoadKyKeKhai(chon402CapLaiHoacDoiTheBhyt.LstKyKeKhai);
                            f402.ShowDialog += ShowLoading;
                            f402.CloseDialog += KillLoading;
                            f402.UpdateDialog += UpdateLoading;
                            f402.ShowThreadLoading += ShowThreadLoading;
                            f402.KillThreadLoading += CloseThreadLoading;
                            break;
                        // The two 402HN keys map to two distinct screen types with identical
                        // wiring. Only the exact key string decides which one opens.
                        case "402HN_CapLaiTheBHYTChoNLDDoMat":
                            var chon402HNCapLaiTheBhytChoNldDoMat = new FrmChonKyKeKhai(strChucNang);
                            chon402HNCapLaiTheBhytChoNldDoMat.ShowDialog();
                            chon402HNCapLaiTheBhytChoNldDoMat.BringToFront();
                            chon402HNCapLaiTheBhytChoNldDoMat.Focus();
                            if (chon402HNCapLaiTheBhytChoNldDoMat.LstKyKeKhai.Count <= 0) break;
                            var f402HN = new _402HN_CapLaiTheBHYTChoNLDDoMat();
                            ControlsProcess.AddControlToPanel(panel1, f402HN);
                            f402HN.LoadKyKeKhai(chon402HNCapLaiTheBhytChoNldDoMat.LstKyKeKhai);
                            f402HN.ShowDialog += ShowLoading;
                            f402HN.CloseDialog += KillLoading;
                            f402HN.UpdateDialog += UpdateLoading;
                            f402HN.ShowThreadLoading += ShowThreadLoading;
                            f402HN.KillThreadLoading += CloseThreadLoading;
                            break;
                        case "402HN_CapLaiTheBHYTChoHSSVDoMat":
                            var chon402HNCapLaiTheBhytChoHssvDoMat = new FrmChonKyKeKhai(strChucNang);
                            chon402HNCapLaiTheBhytChoHssvDoMat.ShowDialog();
                            chon402HNCapLaiTheBhytChoHssvDoMat.BringToFront();
                            chon402HNCapLaiTheBhytChoHssvDoMat.Focus();
                            if (chon402HNCapLaiTheBhytChoHssvDoMat.LstKyKeKhai.Count <= 0) break;
                            var f402HocSinh = new _402HN_CapLaiTheBHYTChoHSSVDoMat();
                            ControlsProcess.AddControlToPanel(panel1, f402HocSinh);
                            f402HocSinh.LoadKyKeKhai(chon402HNCapLaiTheBhytChoHssvDoMat.LstKyKeKhai);
                            f402HocSinh.ShowDialog += ShowLoading;
                            f402HocSinh.CloseDialog += KillLoading;
                            f402HocSinh.UpdateDialog += UpdateLoading;
                            f402HocSinh.ShowThreadLoading += ShowThreadLoading;
                            f402HocSinh.KillThreadLoading += CloseThreadLoading;
                            break;
                        // This is the last picker-based key; after it, the switch returns to
                        // screens that are added directly.
                        case "403HN_CapGiaHanTheBHYTChoHSSV":
                            var chon403HocSinhSinhVien = new FrmChonKyKeKhai(strChucNang);
                            chon403HocSinhSinhVien.ShowDialog();
                            chon403HocSinhSinhVien.BringToFront();
                            chon403HocSinhSinhVien.Focus();
                            if (chon403HocSinhSinhVien.LstKyKeKhai.Count <= 0) break;
                            var f403HocSinh = new _403HN_CapGiaHanTheBHYTChoHSSV();
                            ControlsProcess.AddControlToPanel(panel1, f403HocSinh);
                            f403HocSinh.LoadKyKeKhai(chon403HocSinhSinhVien.LstKyKeKhai);
                            f403HocSinh.ShowDialog += ShowLoading;
                            f403HocSinh.CloseDialog += KillLoading;
                            f403HocSinh.UpdateDialog += UpdateLoading;
                            f403HocSinh.ShowThreadLoading += ShowThreadLoading;
                            f403HocSinh.KillThreadLoading += CloseThreadLoading;
                            break;
                        // frmLichsugiaodich is added directly, with no picker and no event wiring,
                        // like the directory screens below.
                        case "hhgiaodichdientu":
                            var lsgd = new frmLichsugiaodich();
                            ControlsProcess.AddControlToPanel(panel1, lsgd);
                            break;
                        // The QLDM_ keys each add a directory screen built with no arguments, and
                        // make no further calls on it.
                        case "BoPhan":
                            var boPhan = new QLDM_BoPhan();
                            ControlsProcess.AddControlToPanel(panel1, boPhan);
                            break;
                        case "PhongBan":
                            var phongBan = new QLDM_PhongBan();
                            ControlsProcess.AddControlToPanel(panel1, phongBan);
                            break;
                        case "ChucDanh":
                            var chucDanh = new QLDM_ChucDanh();
                            ControlsProcess.AddControlToPanel(panel1, chucDanh);
                            break;
                        case "ChucVu":
                            var chucVu = new QLDM_ChucVu();
                            ControlsProcess.AddControlToPanel(panel1, chucVu);
                            break;
                        case "Bac":
                            var bac = new QLDM_Bac();
                            ControlsProcess.AddControlToPanel(panel1, bac);
                            break;
                        case "NgoaiNgu":
                            var ngoaingu = new QLDM_NgoaiNgu();
                            ControlsProcess.AddControlToPanel(panel1, ngoaingu);
                            break;
                        case "TrinhDo":
                            var trinhdo = new QLDM_TrinhDo();
                            ControlsProcess.AddControlToPanel(panel1, trinhdo);
                            break;
                        case "PhuongAn":
                            var phuongan = new QLDM_PhuongAn();
                            ControlsProcess.AddControlToPanel(panel1, phuongan);
                            break;
                        case "HopDongLaoDong":
                            var hopdonglaodong = new QLDM_HopDongLD();
                            ControlsProcess.AddControlToPanel(panel1, hopdonglaodong);
                            break;
                        case "QuocGia":
                            var quocgia = new QLDM_QuocGia();
                            ControlsProcess.AddControlToPanel(panel1, quocgia);
                            break;
                        case "TonGiao":
                            var tongiao = new QLDM_TonGiao();
                            ControlsProcess.AddControlToPanel(panel1, tongiao);
                            break;
                        case "ThongtinNguoiLaoDong":
                            var tongtinnldong = new QLNS_HoSoNV();
                            // This is the only call here that passes two extra strings to
                            // AddControlToPanel, both "QLNS_HoSoNV". How they are used is up to
                            // ControlsProcess.
                            ControlsProcess.AddControlToPanel(panel1, tongtinnldong, "QLNS_HoSoNV", "QLNS_HoSoNV");
                            break;
                        case "DanToc":
                            var dantoc = new QLDM_DanToc();
                            ControlsProcess.AddControlToPanel(panel1, dantoc);
                            break;
                        case "TimKiemChiTietNhanSu":
                            var timkiemchitiet = new QLNS_TimKiemChiTiet();
                            ControlsProcess.AddControlToPanel(panel1, timkiemchitiet);
                            break;
                        // QLNS_DSNS is one list screen reused for every DSNS_ key. The first
                        // argument is a different NS_QLDS_ object per key, and the second is a
                        // string that does not always repeat the case key: DSNS_KhoiTaoDuLieu
                        // passes "DSNS_KTKL" and DSNS_NghiThaiSan passes "DSNS_ThaiSan".
                        case "DSNS_KhoiTaoDuLieu":
                            var buocktkl = new QLNS_DSNS(new NS_QLDS_KTKL(), "DSNS_KTKL");
                            ControlsProcess.AddControlToPanel(panel1, buocktkl);
                            // Load_PhongBan is called after the screen is in panel1, the same
                            // add-then-load order as the LoadKyKeKhai branches.
                            buocktkl.Load_PhongBan();
                            break;
                        case "DSNS_DangLamViec":
                            var dangvl = new QLNS_DSNS(new NS_QLDS_ChuaCoHD(), "DSNS_DangLamViec");
                            ControlsProcess.AddControlToPanel(panel1, dangvl);
                            dangvl.Load_PhongBan();
                            break;
                        case "DSNS_ThoiViec":
                            var thoiviec = new QLNS_DSNS(new NS_QLDS_DaThoiViec(), "DSNS_ThoiViec");
                            ControlsProcess.AddControlToPanel(panel1, thoiviec);
                            thoiviec.Load_PhongBan();
                            break;
                        case "DSNS_SinhNhat":
                            var sinhnhat = new QLNS_DSNS(new NS_QLDS_SinhNhat(), "DSNS_SinhNhat");
                            ControlsProcess.AddControlToPanel(panel1, sinhnhat);
                            sinhnhat.Load_PhongBan();
                            break;
                        case "DSNS_SapNghiHuu":
                            var sapnghihuu = new QLNS_DSNS(new NS_QLDS_SapNghiHuu(), "DSNS_SapNghiHuu");
                            ControlsProcess.AddControlToPanel(panel1, sapnghihuu);
                            sapnghihuu.Load_PhongBan();
                            break;
                        case "DSNS_SapHetHDLD":
                            var saphethdld = new QLNS_DSNS(new NS_QLDS_SapHetHD(), "DSNS_SapHetHDLD");
                            ControlsProcess.AddControlToPanel(panel1, saphethdld);
                            saphethdld.Load_PhongBan();
                            break;
                        case "DSNS_NghiThaiSan":
                            // The string passed here is "DSNS_ThaiSan", not the case key
                            // "DSNS_NghiThaiSan", so any lookup keyed on that string sees the
                            // shorter form.
                            var thaisan = new QLNS_DSNS(new NS_QLDS_NghiThaiSan(), "DSNS_ThaiSan");
                            ControlsProcess.AddControlToPanel(panel1, thaisan);
                            thaisan.Load_PhongBan();
                            break;
                        case "DSNS_HuongTNLD":
                            var DSNSHuongTNLD = new QLNS_DSNS(new NS_QLDS_TaiNanLD(), "DSNS_HuongTNLD");
                            ControlsProcess.AddControlToPanel(panel1, DSNSHuongTNLD);
                            DSNSHuongTNLD.Load_PhongBan();
                            break;
                        case "DSNS_HuongDSOM":
                            var DSNS_OM = new QLNS_DSNS(new NS_QLDS_NghiOm(), "DSNS_HuongDSOM");
                            ControlsProcess.AddControlToPanel(panel1, DSNS_OM);
                            DSNS_OM.Load_PhongBan();
                            break;
                        // TinhTrangHonNhan sits among the DSNS_ keys, but it is a plain QLDM_
                        // directory screen with no Load_PhongBan call.
                        case "TinhTrangHonNhan":
                            var tinhtranghonnhan = new QLDM_TinhTrangHonNhan();
                            ControlsProcess.AddControlToPanel(panel1, tinhtranghonnhan);
                            break;
                        case "DSNS_HoatDong":
                            var hoatdong = new QLNS_DSNS(new NS_QLDS_HoatDong(), "DSNS_HoatDong");
                            ControlsProcess.AddControlToPanel(panel1, hoatdong);
                            hoatdong.Load_PhongBan();
                            break;
                        case "HoTroTwamview":
                            // Calls SupportProcess.Teamviewer and leaves panel1 untouched.
                            SupportProcess.Teamviewer();
                            break;
                        //đoạn này thực hiện tải dữ liệu đăng ký dịch vụ
                        case "DKDichVuSD":
                            //đồng bộ dữ liệu trước khi thao tác
                            DongBoDuLieuThongTinDangKyDichVu(); 
                            // The sync call above runs to completion first. If it throws, the
                            // catch below handles it and no screen is built. The screen receives
                            // DangNhap.TaiKhoanId as read at this point.
                            FDangKySD f220 = new FDangKySD(DangNhap.TaiKhoanId);
                            ControlsProcess.AddControlToPanel(panel1, f220);
                            break;
                        case "DKDichVuThayDoi":
                            //đồng bộ dữ liệu trước khi thao tác
                            DongBoDuLieuThongTinDangKyDichVu();
                            // Same sync-then-build order as DKDichVuSD, with FDangKySDThayDoi as
                            // the screen type.
                            var f220_Thaydoi = new FDangKySDThayDoi(DangNhap.TaiKhoanId);
                            ControlsProcess.AddControlToPanel(panel1, f220_Thaydoi);
                            break;
                        case "DKDichVuNgung":
                            //đồng bộ dữ liệu trước khi thao tác
                            DongBoDuLieuThongTinDangKyDichVu();
                            // Same sync-then-build order again, with FDangKyNgung as the screen
                            // type.
                            var f220_Ngung = new FDangKyNgung(DangNhap.TaiKhoanId);
                            ControlsProcess.AddControlToPanel(panel1, f220_Ngung);
                            break;
                        case "Ho_Tro":
                            // FTroGiup is shown as a modal dialog instead of being added to
                            // panel1. BringToFront and Focus run after it closes.
                            var f221 = new FTroGiup();
                            f221.ShowDialog();
                            f221.BringToFront();
                            f221.Focus();
                            break;
                        default:
                            // Reached by any non-empty key that no case above matches, including a
                            // null key and keys that differ only in letter case.
                            MessageBox.Show("Chức năng đang được cập nhật vui lòng liên hệ Nhà phát triển");
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // ShowException is an extension method on Exception. The method returns normally
                // after it, so the caller never sees the exception.
                exception.ShowException();
            }
        }
    }
}
