// What the gateway stand-in does with each Process call (see GatewayServer.cs). Its state is the
// folder given at start: state.json (registrations, registration messages, received dossiers,
// cloud backups, scripts handed out), dossiers/<number>.gz (each dossier as sent), cloud/<key>.zip
// (each backup as uploaded) and scripts/*.sql (catalogue update scripts placed there by hand, each
// handed once to each account that asks). Nothing is answered that was not received first: a
// look-up of a number it never gave is refused. A signed message (registration, change, stop,
// dossier) is accepted only when its last XML signature verifies with a certificate of the
// registered serial, valid today, whose subject carries the unit's tax code. The accounts file is
// the sign-in stand-in's: ChangePassword, the unit's details (update_organization, not its package)
// and a password reset (its new password written to outbox.txt) change it. Messages are the
// program's own separators ({200}, <DLC_DLC>, /n) and markers; a refusal never carries the text its
// caller takes for success. Students, workers and Hà Nội transactions are none it holds: "not found".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GatewayServer
{
    class Registration
    {
        // The registration message as the program sends it (Const.GetDangKyDichVuContent): 0 IdCongTy,
        // 1 TenChuTheCTS, 2 TenToChucCKS, 3 SoSerialCTS, 4-5 validity, 6 Email, 7 SoDienThoai, 8 NgayDangKy,
        // 9 DangHoatDong, 10 LyDoNgung, 11 NgayNgungDichVu, 12 file, 13 ma_don_vi, 14 ma_so_thue,
        // 15 ma_co_quan_ql, 16 org, 17 kind, 18 TenCongTy, 19 message id.
        public string[] Fields;
        public bool Active;
        public DateTime Received;
    }

    class Step
    {
        public string Code, Text;
        public DateTime Date;
    }

    /// <summary>A message about the registration (register, change, stop, first registration).</summary>
    class RegistrationMessage
    {
        public string MessID, CongTyId, Kind, Number;
        public List<Step> Steps = new List<Step>();
    }

    /// <summary>A declaration dossier sent with NOP_HOSO (fields of Const.TaoGiaoDichToKhai).</summary>
    class Dossier
    {
        public string Number, Id, SoHoSoDonVi, MaQuyTrinh, TenQuyTrinh, KyKeKhai, ToChucId, TenToChuc, MaDonVi, MaSoThue, MaCQQL, TenFile, User;
        public DateTime Received;
        public List<Step> Steps = new List<Step>();
    }

    class Backup
    {
        public string Key, MaSoThue, MaDonVi;
        public DateTime TimeSend;
        public long Size;
        public bool Restored;
    }

    class State
    {
        public int Sequence;
        public Dictionary<string, Registration> Registrations = new Dictionary<string, Registration>();
        public List<RegistrationMessage> Messages = new List<RegistrationMessage>();
        public List<Dossier> Dossiers = new List<Dossier>();
        public List<Backup> Backups = new List<Backup>();
        public Dictionary<string, List<string>> ScriptsGiven = new Dictionary<string, List<string>>();
    }

    class Gateway
    {
        const string Dlc = "<DLC_DLC>", NewLine = "/n", Ok200 = "<RETCODE>200", HnOk = "<Retval_Code>00000</Retval_Code>";
        const string Igw = "igw.tracuuhoso", Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        readonly string folder, accountsFile;
        State state;

        public Gateway(string folder, string accountsFile)
        {
            this.folder = folder;
            this.accountsFile = accountsFile;
            foreach (string sub in new[] { "dossiers", "cloud", "scripts" })
                Directory.CreateDirectory(Path.Combine(folder, sub));
            string file = Path.Combine(folder, "state.json");
            state = File.Exists(file) ? JsonConvert.DeserializeObject<State>(File.ReadAllText(file)) : new State();
        }

        public string[] Process(Call c)
        {
            string[] reply = Dispatch(c);
            File.WriteAllText(Path.Combine(folder, "state.json"), JsonConvert.SerializeObject(state, Newtonsoft.Json.Formatting.Indented));
            return reply;
        }

        string[] Dispatch(Call c)
        {
            switch (c.Token + "/" + c.ServiceId + "/" + c.FunctionCode)
            {
                case "DM_SYNC_SER_INFO/IVAN-CLIENT/MAINTAIN": return One(RegistrationInfo(Ok200, "<RETCODE>404;Đơn vị chưa đăng ký dịch vụ", c.Input));
                case "8001/DELDK/XOA_DANGKY_DICHVU": return One(RegistrationInfo("<RETCODE>-1", "<RETCODE>-2", c.Input));
                case "CheckBHXHSinhVien/111/Xml_KiemTra_Dichvu": return One(RegistrationInfo(HnOk, "<Retval_Code>01</Retval_Code>Đơn vị chưa đăng ký dịch vụ", c.Input));
                case "NOP_HOSO/1.0/HOSO_BHXH": return One(SendDossier(c));
                case "//": return One(Stop(c, "Ngừng dịch vụ"));
                case "NGUNG_DICHVU/F/XN_SUSPEND": return One(Stop(c, "Tạm ngừng dịch vụ"));
                case "DKLD/MessHeader/DKLD": return One(FirstRegistration(c));
                case "ServiceGetData/LoadLichSuGiaoDich/MSGGUI300": return One(RegistrationHistory(c.Input));
                case "$XPVT/LSGDKDT/TRACUUHOSO": return One(RegistrationSteps(c.Input, "\n<GATEWAYERROR>"));
                case "29_3_0_TRACUUDANGKY_2HS/CLOUD_TRACUUDANGKY_QES/XLTTHS_RESULT_BCTRACUUKEHOACH": return One(RegistrationLookUp(c.Input));
                case "LICHSU_GIAODICH/GIAODICH/KY_KET_QUA": return One(DossierSteps(c.Input));
                case "LICHSU_GIAODICH/GIAODICH/LAY_THONG_DIEP": return One(DossierMessages(c.Input));
                case "HSC12/Test/DETAIL": return One(C12(c.Input));
                case "CapNhatDuLieu/CapNhat/LayScriptCapNhat": return One(Script(c.Input));
                case "community/1.0/update_organization": return One(UpdateOrganization(c));
                case "community/1.0/update_user": return One(UpdateUser(c));
                case "ASMX/ChangePassword/666": return One(ChangePassword(c));
                case "1.0/YOUR_APP_ID/THONGTINDONVE005": return One(OrganizationOf(c.Input));
                case "1.0/YOUR_APP_ID/DMK001": return One(ResetPassword(c.Input));
                case "SendCloud/SendCloud/begin SendCloud": return One(SendCloud(c));
                case "GetAllCloud/GetAllCloud/begin GetAllCloud": return One(c.Input.Contains(";") ? CloudList(c.Input) : CloudFile(c.Input));
                case "CheckBHXHSinhVien/111/Xml_Tim_HOSO_Ns": return One("01;<Retval_Code>01</Retval_Code>Không tìm thấy sinh viên");
                case "CheckBHXHSinhVien/111/Xml_Danh_Sach_DiemDat_CongNhan": return One(HnOk + "<DanhSach></DanhSach>");
                case "KT.9.1/CLIENT_PUBLIC_KEY_PLACEHOLDER/APP_SECRET_PLACEHOLDER": return One("MA_LOI;Không tìm thấy người lao động");
                case "2/PHHN/GetLogTransact": return One("<Retval_Code>01</Retval_Code>Không tìm thấy giao dịch");
                case "2/PHHN/getTransmessIDSuc": return One(FormMainXpKetqua("<DanhSach></DanhSach>"));
            }
            if (c.Token == "DN_KY_SD_KTRA_TT_BH" && c.ServiceId == "DN_KY_SD_KTRA_TT_BH")
                return One(Change(c));
            if (c.Token == "8001" && c.ServiceId == "DELETE_DATA_HSLD")
                return One("00;<DanhSach></DanhSach>");
            if (c.ServiceId == "vBHXH" && c.FunctionCode == "006")
                return One(Register(c));
            return One("<RETCODE>400;Chức năng không có trên cổng: " + c.Token + "/" + c.ServiceId + "/" + c.FunctionCode);
        }

        static string[] One(string text)
        {
            return new[] { text };
        }

        static string FormMainXpKetqua(string xml)
        {
            return HnOk + xml;
        }

        string Next(string prefix)
        {
            return prefix + (++state.Sequence).ToString("000000");
        }

        #region Registration

        // The active registration of a company as the program parses it (Const.GetDangKyDichVuInfo).
        string RegistrationInfo(string found, string none, string congTyId)
        {
            Registration r;
            if (!state.Registrations.TryGetValue(congTyId ?? "", out r) || !r.Active)
                return none;
            string[] f = r.Fields;
            return found + "{200}" + string.Join(Dlc, f[0], f[18], f[13], f[15], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8],
                r.Active ? "True" : "False", f[11], f[10], f[14]) + NewLine;
        }

        static string[] Fields(string content)
        {
            string[] f = content.Split(new[] { Dlc }, StringSplitOptions.None);
            return f.Length >= 20 ? f : null;
        }

        // Register the e-service (FDangKySD, 006): "00" registers; 333: no such account.
        string Register(Call c)
        {
            if (Account(c.UserId) == null)
                return "333;Tài khoản không tồn tại trên cổng";
            string[] f = Fields(c.Input);
            if (f == null)
                return "ERR;Nội dung đăng ký không đúng định dạng";
            Registration old;
            if (state.Registrations.TryGetValue(f[0], out old) && old.Active)
                return "ERR;Đơn vị đã đăng ký dịch vụ, hãy gửi tờ khai thay đổi thông tin đăng ký";
            string error = CheckSigner(c.File, f[3], f[14]);
            if (error != null)
                return "ERR;" + error;
            state.Registrations[f[0]] = new Registration { Fields = f, Active = true, Received = DateTime.Now };
            Message(f, "Đăng ký sử dụng dịch vụ", "Đã cập nhật đăng ký sử dụng dịch vụ");
            return "00;Đăng ký sử dụng dịch vụ thành công";
        }

        // Change the registration (FDangKySDThayDoi): "E-" marks the accepted change.
        string Change(Call c)
        {
            string[] f = Fields(c.Input);
            Registration r;
            if (f == null || !state.Registrations.TryGetValue(f[0], out r) || !r.Active)
                return "ERR;Đơn vị chưa đăng ký dịch vụ";
            string error = CheckSigner(c.File, f[3], f[14]);
            if (error != null)
                return "ERR;" + error;
            r.Fields = f;
            r.Active = true;
            Message(f, "Thay đổi thông tin đăng ký", "Đã cập nhật thay đổi thông tin đăng ký");
            return "E-OK;Đã tiếp nhận tờ khai thay đổi thông tin đăng ký";
        }

        // Stop (FDangKyNgung) or suspend (FService) the e-service, signed with the registered certificate.
        string Stop(Call c, string kind)
        {
            string[] f = Fields(c.Input);
            Registration r;
            if (f == null || !state.Registrations.TryGetValue(f[0], out r) || !r.Active)
                return "<RETCODE>404;Đơn vị chưa đăng ký dịch vụ";
            string error = CheckSigner(c.File, r.Fields[3], r.Fields[14]);
            if (error != null)
                return "<RETCODE>401;" + error;
            r.Fields[9] = "False";
            r.Fields[10] = f[10];
            r.Fields[11] = f[11];
            r.Active = false;
            Message(f, kind, "Đã ngừng dịch vụ");
            return Ok200 + ";Đã " + kind.ToLower();
        }

        // First registration with the BHXH portal (FrmDangKyLanDau): "RES" accepted, "ERROR" already registered.
        string FirstRegistration(Call c)
        {
            string[] f = Fields(c.Input);
            if (f == null)
                return "ERR;Nội dung đăng ký không đúng định dạng";
            if (state.Messages.Any(m => m.Kind == "DKLD" && m.CongTyId == f[14]))
                return "ERROR;Đăng ký đã tồn tại";
            string error = CheckSigner(c.File, f[3], f[14]);
            if (error != null)
                return "REFUSED;" + error;
            var m2 = Message(f, "DKLD", "Đã tiếp nhận đăng ký tham gia giao dịch điện tử");
            m2.CongTyId = f[14];
            return "RES;" + m2.Number;
        }

        RegistrationMessage Message(string[] f, string kind, string done)
        {
            var m = new RegistrationMessage { MessID = f[19], CongTyId = f[0], Kind = kind, Number = Next("DK") };
            m.Steps.Add(new Step { Code = "HS-TN-01", Text = "Đã tiếp nhận hồ sơ: " + kind, Date = DateTime.Now });
            m.Steps.Add(new Step { Code = "HS-CGH-12", Text = done, Date = DateTime.Now });
            state.Messages.Add(m);
            return m;
        }

        // ECS_TraCuuHoSo: by message id the Record (status, message id, dossier number); by dossier number its steps.
        string RegistrationLookUp(string input)
        {
            var byId = state.Messages.FirstOrDefault(m => m.MessID == input);
            if (byId != null)
                return "<![CDATA[" + new XElement("Records", new XElement("Record",
                    new XElement("FLOW_ERR_TEXT", byId.Steps.Last().Text), new XElement("MESSAGE_ID", byId.MessID),
                    new XElement("ADD_INFO_1", byId.Number))).ToString(SaveOptions.DisableFormatting);
            return RegistrationSteps(input, "<![CDATA[");
        }

        string RegistrationSteps(string number, string marker)
        {
            var m = state.Messages.FirstOrDefault(x => x.Number == number);
            if (m == null)
                return "<RETCODE>404;Không tìm thấy hồ sơ " + number;
            XNamespace s = Soap12, i = Igw;
            return marker + new XElement(s + "Envelope", new XElement(s + "Body", new XElement(i + "KetQuaXuLyHosoThongTinDonViResponse",
                new XElement(i + "KetQuaXuLyHosoThongTinDonViResult", new XElement(i + "ma_ketqua", "0"), new XElement(i + "mota_ketqua", m.Kind),
                    StepsXml(i, m.Steps))))).ToString(SaveOptions.DisableFormatting);
        }

        // FrmDangKyLanDau's history: the first registrations whose message ids are asked ("A|B").
        string RegistrationHistory(string ids)
        {
            var asked = ids.Split('|');
            var root = new XElement("DanhSach", state.Messages.Where(m => asked.Contains(m.MessID)).Select(m => new XElement("DangkyDichvu",
                new XElement("MaDinhDanh", m.Number), new XElement("OrderID", state.Messages.IndexOf(m) + 1),
                new XElement("Buoc", m.Steps.Count), new XElement("TrangThai", 1), new XElement("GhiChu", m.Steps.Last().Text))));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + root.ToString(SaveOptions.DisableFormatting);
        }

        #endregion

        #region Dossiers

        // A declaration dossier (DanhSachToKhai): accepted only from a registered unit, signed with the
        // registered certificate. The reply holds <ERRCODE> and the dossier number the gateway gives it.
        string SendDossier(Call c)
        {
            string[] f = c.Input.Split(new[] { Dlc }, StringSplitOptions.None);
            if (f.Length < 18)
                return "<RETCODE>400;Thông tin hồ sơ không đúng định dạng";
            Registration r;
            if (!state.Registrations.TryGetValue(f[10], out r) || !r.Active)
                return "<RETCODE>403;Đơn vị chưa đăng ký sử dụng dịch vụ kê khai BHXH điện tử";
            string error = CheckSigner(c.File, r.Fields[3], r.Fields[14]);
            if (error != null)
                return "<RETCODE>401;" + error;
            var d = new Dossier
            {
                Number = Next("HS"), Id = f[0], SoHoSoDonVi = f[1], MaQuyTrinh = f[3], TenQuyTrinh = f[4], KyKeKhai = f[5], TenFile = f[8],
                User = f[9], ToChucId = f[10], TenToChuc = f[11], MaDonVi = f[14], MaSoThue = f[15], MaCQQL = f[16], Received = DateTime.Now
            };
            d.Steps.Add(new Step { Code = "0", Text = "Cổng đã nhận hồ sơ " + d.Number, Date = d.Received });
            d.Steps.Add(new Step { Code = "00", Text = "Hồ sơ đúng định dạng, chữ ký số hợp lệ", Date = d.Received });
            d.Steps.Add(new Step { Code = "00", Text = "Cơ quan BHXH" + (string.IsNullOrEmpty(d.MaCQQL) ? "" : " " + d.MaCQQL) + " đã tiếp nhận hồ sơ", Date = d.Received });
            d.Steps.Add(new Step { Code = "1", Text = "Đã tiếp nhận hồ sơ số " + d.Number + " (" + d.MaQuyTrinh + ", kỳ " + d.KyKeKhai + ")", Date = d.Received });
            File.WriteAllBytes(Path.Combine(folder, "dossiers", d.Number + ".gz"), c.File);
            state.Dossiers.Add(d);
            return "<ERRCODE>0</ERRCODE><SOHOSO>" + d.Number + "</SOHOSO>";
        }

        Dossier FindDossier(string key)
        {
            return state.Dossiers.LastOrDefault(d => d.Number == key || d.Id == key || d.SoHoSoDonVi == key && !string.IsNullOrEmpty(key));
        }

        // ECS_ThongTinChungTu: the steps of one dossier.
        string DossierSteps(string soHoSo)
        {
            var d = FindDossier(soHoSo);
            if (d == null)
                return "<RETCODE>404;Không tìm thấy hồ sơ " + soHoSo;
            XNamespace s = Soap12, i = Igw;
            return "<Ketqua_tracuu>" + new XElement(s + "Envelope", new XElement(s + "Body", new XElement(i + "KetQuaTiepNhanHosoResponse",
                new XElement(i + "KetQuaTiepNhanHosoResult", new XElement(i + "ma_ketqua", "0"), new XElement(i + "mota_ketqua", d.Number),
                    StepsXml(i, d.Steps))))).ToString(SaveOptions.DisableFormatting);
        }

        static XElement StepsXml(XNamespace i, List<Step> steps)
        {
            return new XElement(i + "ketqua_tracuu", steps.Select((st, n) => new XElement(i + ("Buoc_" + (n + 1)),
                new XElement(i + "ngay_ketqua", st.Date.ToString("dd/MM/yyyy HH:mm:ss")), new XElement(i + "ma_ketqua", st.Code),
                new XElement(i + "mota_ketqua", st.Text))));
        }

        // ECS_ThongTinChungTu "Làm mới": the receipt of each dossier whose message id is asked ("A,B").
        string DossierMessages(string ids)
        {
            var asked = ids.Split(',');
            return "<Ketqua_tracuu>" + new XElement("DanhSach", state.Dossiers.Where(d => asked.Contains(d.Id)).Select(d => new XElement("LstTransactionVN",
                new XElement("amnd_state", "1"), new XElement("amnd_date", d.Received.ToString("yyyy-MM-ddTHH:mm:ss")), new XElement("amnd_officer", "IVAN"),
                new XElement("amnd_prev", d.Id), new XElement("id", d.Number), new XElement("ten_loi", d.Steps[0].Text),
                new XElement("so_ho_so", d.Number)))).ToString(SaveOptions.DisableFormatting);
        }

        // TCTT_HistoryFileC12: "MaDonVi_MaCoQuan_MMyyyy" gives the notice of the dossiers received for that
        // period as a PDF; a period without dossiers gives an empty buffer; a unit never registered is refused.
        string C12(string input)
        {
            string[] p = input.Split('_');
            if (p.Length != 3 || p[2].Length != 6 || !state.Registrations.Values.Any(r => r.Fields[13] == p[0]))
                return "<RETCODE>404;Đơn vị không có tài khoản trên hệ thống BHXH";
            string period = int.Parse(p[2].Substring(0, 2)) + "/" + p[2].Substring(2);
            var dossiers = state.Dossiers.Where(d => d.MaDonVi == p[0] && d.KyKeKhai == period).ToList();
            string buffer = dossiers.Count == 0 ? "" : Convert.ToBase64String(C12Pdf(p[0], p[1], period, dossiers));
            XNamespace s = "http://schemas.xmlsoap.org/soap/envelope/";
            return "{detail: " + new XElement(s + "Envelope", new XElement(s + "Body", new XElement("GetC12Response",
                new XElement("GetC12Result", new XElement("buffer", buffer))))).ToString(SaveOptions.DisableFormatting);
        }

        static byte[] C12Pdf(string maDonVi, string maCoQuan, string period, List<Dossier> dossiers)
        {
            using (var stream = new MemoryStream())
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                string ttf = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
                var font = File.Exists(ttf) ? new Font(BaseFont.CreateFont(ttf, BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 11) : new Font(Font.HELVETICA, 11);
                document.Add(new Paragraph("C12-TS: Thông báo kết quả đóng BHXH, BHYT, BHTN kỳ " + period, font));
                document.Add(new Paragraph("Đơn vị " + maDonVi + ", cơ quan BHXH " + maCoQuan, font));
                foreach (var d in dossiers)
                    document.Add(new Paragraph(d.Number + "  " + d.MaQuyTrinh + " " + d.TenQuyTrinh + "  nhận " + d.Received.ToString("dd/MM/yyyy HH:mm"), font));
                document.Close();
                return stream.ToArray();
            }
        }

        #endregion

        #region Accounts, unit, scripts, cloud

        JArray Accounts()
        {
            return JArray.Parse(File.ReadAllText(accountsFile));
        }

        JObject Account(string userName)
        {
            return Accounts().OfType<JObject>().FirstOrDefault(a => string.Equals((string)a["user"]["user_name"], userName, StringComparison.OrdinalIgnoreCase));
        }

        static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("X2")));
        }

        // ThayDoiThongTinTK: the old password's MD5 must be the account's; the new MD5 replaces it.
        string ChangePassword(Call c)
        {
            JArray accounts = Accounts();
            var account = accounts.OfType<JObject>().FirstOrDefault(a => string.Equals((string)a["user"]["user_name"], c.UserId, StringComparison.OrdinalIgnoreCase));
            if (account == null || !string.Equals((string)account["passwordHash"], c.Password, StringComparison.OrdinalIgnoreCase))
                return "{MSG}:Mật khẩu cũ chưa đúng";
            account["passwordHash"] = c.Input.ToUpperInvariant();
            File.WriteAllText(accountsFile, accounts.ToString());
            return "{MSG}:RESULT:0";
        }

        // ThongTinChung's save: the unit's details (Const.GetOrganizationContent) go into its account's
        // organization, so the next login answers them; the package is not taken from the program.
        string UpdateOrganization(Call c)
        {
            string[] f = c.Input.Split(new[] { Dlc }, StringSplitOptions.None);
            JArray accounts = Accounts();
            var account = accounts.OfType<JObject>().FirstOrDefault(a => string.Equals((string)a["user"]["user_name"], c.UserId, StringComparison.OrdinalIgnoreCase));
            if (account == null || f.Length < 45 || (string)account["organization"]["to_chuc_id"] != f[4])
                return "FALSE";
            var org = (JObject)account["organization"];
            var names = new Dictionary<int, string> { { 5, "ten_to_chuc" }, { 6, "dia_chi" }, { 12, "dien_thoai" }, { 13, "mail_lien_lac" }, { 14, "ten_nguoi_ky" },
                { 25, "tel_receiver" }, { 30, "bank_account" }, { 31, "fax_no" }, { 32, "job_title" }, { 37, "ma_don_vi" }, { 39, "dia_chi_dk" },
                { 40, "loai_doi_tuong" }, { 41, "pt_nhan_kq" }, { 42, "tamtinh" } };
            foreach (var n in names)
                org[n.Value] = f[n.Key];
            File.WriteAllText(accountsFile, accounts.ToString());
            return "OK";
        }

        string UpdateUser(Call c)
        {
            string[] f = c.Input.Split(new[] { Dlc }, StringSplitOptions.None);
            JArray accounts = Accounts();
            var account = accounts.OfType<JObject>().FirstOrDefault(a => string.Equals((string)a["user"]["user_name"], c.UserId, StringComparison.OrdinalIgnoreCase));
            if (account == null || f.Length < 12 || !string.Equals(f[6], c.UserId, StringComparison.OrdinalIgnoreCase))
                return "FALSE";
            account["user"]["email"] = f[11];
            File.WriteAllText(accountsFile, accounts.ToString());
            return "OK";
        }

        // frmResetMatKhau: the unit by "MaSoThue;MaDonVi" (Const.OrgStringSpilit's order), then a new password.
        JObject OrganizationBy(string taxCode, string maDonVi)
        {
            return Accounts().OfType<JObject>().Select(a => (JObject)a["organization"])
                .FirstOrDefault(o => (string)o["tax_code"] == taxCode && (string)o["ma_don_vi"] == maDonVi);
        }

        string OrganizationOf(string input)
        {
            string[] p = input.Split(';');
            var o = p.Length == 2 ? OrganizationBy(p[0], p[1]) : null;
            if (o == null)
                return "1;Không tìm thấy đơn vị";
            return "0;" + string.Join(Dlc, new[] { "to_chuc_id", "ten_to_chuc", "dia_chi", "district_id", "province_id", "quoc_gia", "dien_thoai", "ten_nguoi_ky",
                "email_nguoi_ky", "bhxh_province_id", "bhxh_district_id", "bhxh_code", "labour_province_agency_name", "labour_district_agency_name" }
                .Select(n => ((string)o[n] ?? "").Replace(";", ","))) + Dlc + NewLine;
        }

        // The new password goes to the unit's mail: here the outbox file of the folder.
        string ResetPassword(string input)
        {
            string[] p = input.Split(';');
            JArray accounts = Accounts();
            var account = accounts.OfType<JObject>().FirstOrDefault(a => p.Length == 4 && (string)a["organization"]["to_chuc_id"] == p[0] && (string)a["organization"]["ma_don_vi"] == p[3]);
            if (account == null)
                return "1;Không tìm thấy đơn vị";
            string password = Guid.NewGuid().ToString("N").Substring(0, 8);
            account["passwordHash"] = Md5(password);
            File.WriteAllText(accountsFile, accounts.ToString());
            File.AppendAllText(Path.Combine(folder, "outbox.txt"), DateTime.Now + " " + p[2] + ": mật khẩu mới của " + account["user"]["user_name"] + " là " + password + Environment.NewLine);
            return "0;Đã gửi mật khẩu mới";
        }

        // ECS_CapNhatDuLieu: the scripts of scripts/ this account has not had yet, in name order.
        string Script(string user)
        {
            List<string> given;
            if (!state.ScriptsGiven.TryGetValue(user, out given))
                state.ScriptsGiven[user] = given = new List<string>();
            var files = Directory.GetFiles(Path.Combine(folder, "scripts"), "*.sql").OrderBy(x => x, StringComparer.Ordinal)
                .Where(x => !given.Contains(Path.GetFileName(x))).ToList();
            if (files.Count == 0)
                return "Không có dữ liệu cập nhật mới";
            given.AddRange(files.Select(Path.GetFileName));
            return "#SCRIPT#" + string.Join(Environment.NewLine, files.Select(File.ReadAllText));
        }

        // QTHT_Backup_UpdalCloud: "MaSoThue;MaDonVi" and the backup zip.
        string SendCloud(Call c)
        {
            string[] p = c.Input.Split(';');
            if (p.Length != 2 || c.File.Length == 0)
                return "Warning;Không có dữ liệu sao lưu";
            var b = new Backup { Key = p[0] + "_" + p[1] + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), MaSoThue = p[0], MaDonVi = p[1], TimeSend = DateTime.Now, Size = c.File.Length };
            File.WriteAllBytes(Path.Combine(folder, "cloud", b.Key + ".zip"), c.File);
            state.Backups.Add(b);
            return "OK;" + b.Key;
        }

        // QTHT_Restore_UpdalCloud: the list of one unit's backups (no ';' inside the XML).
        string CloudList(string input)
        {
            string[] p = input.Split(';');
            var list = state.Backups.Where(b => b.MaSoThue == p[0] && b.MaDonVi == p[1]).ToList();
            if (list.Count == 0)
                return "Warning;Không tìm thấy dữ liệu";
            return "XMLCloudDatas;" + new XElement("CloudDatas", list.Select(b => new XElement("CloudData", new XElement("ID", state.Backups.IndexOf(b) + 1),
                new XElement("MaDonVi", b.MaDonVi), new XElement("MaSoThue", b.MaSoThue), new XElement("TimeSend", b.TimeSend.ToString("yyyy-MM-dd HH:mm:ss")),
                new XElement("File_Size", b.Size), new XElement("Active", b.Restored ? 1 : 0), new XElement("Key", b.Key)))).ToString(SaveOptions.DisableFormatting);
        }

        string CloudFile(string key)
        {
            var b = state.Backups.FirstOrDefault(x => x.Key == key);
            if (b == null)
                return "Warning;Không tìm thấy dữ liệu";
            b.Restored = true;
            return "XMLCloudDatas;" + Convert.ToBase64String(File.ReadAllBytes(Path.Combine(folder, "cloud", b.Key + ".zip")));
        }

        #endregion

        /// <summary>
        /// The check the gateway makes of a signed message (the GZip of one signed XML file, as
        /// CompressFile makes it): its last signature must verify, with a certificate that has the
        /// registered serial, is valid today and whose subject carries the unit's tax code. Returns
        /// the reason of a refusal, or null.
        /// </summary>
        static string CheckSigner(byte[] gzip, string serial, string taxCode)
        {
            try
            {
                var doc = new XmlDocument { PreserveWhitespace = true };
                using (var reader = new StreamReader(new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress), Encoding.UTF8))
                    doc.LoadXml(reader.ReadToEnd());
                var signature = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().LastOrDefault();
                if (signature == null)
                    return "Hồ sơ chưa được ký số";
                var signedXml = new SignedXml(doc);
                signedXml.LoadXml(signature);
                var cert = signedXml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(x => x.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                if (cert == null || !signedXml.CheckSignature(cert, true))
                    return "Chữ ký số không hợp lệ";
                if (!string.Equals(cert.SerialNumber, serial, StringComparison.OrdinalIgnoreCase))
                    return "Chứng thư số không đúng với chứng thư đã đăng ký dịch vụ";
                if (DateTime.Now < cert.NotBefore || DateTime.Now > cert.NotAfter)
                    return "Chứng thư số đã hết hạn";
                if (string.IsNullOrEmpty(taxCode) || !cert.Subject.Contains(taxCode))
                    return "Chứng thư số không cấp cho mã số thuế của đơn vị";
                return null;
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is XmlException || ex is CryptographicException)
            {
                return "Tệp hồ sơ không đọc được";
            }
        }
    }
}
