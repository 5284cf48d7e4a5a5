/*
 * Lets the user log in to a remote signing server with a user id, lists that account's
 * certificates in a grid and keeps the one picked for later signing. The parameterless constructor
 * fetches the company's apply flag and client secret from the main API. Clicking the load button
 * then logs in with that secret, fetches the credential IDs and the details of each, and LoadGrid
 * shows them using the column layout GetTable builds. Clicking a row's action cell copies that
 * certificate into the static certFormat and closes the window with OK. The static sign methods
 * then upload file bytes in one multipart request built from certFormat, accessToken and the
 * company data in DangNhap, and match the results back to the inputs by file name.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Remote-signing window. The static certFormat, accessToken and userId hold the chosen
    /// certificate and session after the window closes. The static sign methods read them, so a
    /// certificate must have been picked, or built by the two-argument constructor, before they are
    /// called.
    /// </summary>
    public class frmSignCloudCA : Form
    {
        /// <summary>
        /// Set either by a row click or by the two-argument constructor. Being static, it is shared
        /// by every instance, and the most recent writer wins.
        /// </summary>
        public static CertFormat certFormat;
        /// <summary>
        /// Overwritten on every login, whether from the load button or the two-argument
        /// constructor, even when the login fails and GetToken returns an empty string.
        /// </summary>
        public static string accessToken;
        /// <summary>
        /// Written only by GetStatusCloudCA when the status call returns S200; otherwise it keeps
        /// its previous value.
        /// </summary>
        public static bool isApplyCloudCA;
        /// <summary>
        /// Copied from the text box on each load click, before the login result is known, so it
        /// holds the typed id even after a failed login.
        /// </summary>
        public static string userId;
        /// <summary>
        /// Rows behind the grid, in STT order. ugListCTS_ClickCell searches it by credential ID, so
        /// it must describe the rows currently shown.
        /// </summary>
        private List<CertFormat> lstCertFormat;
        /// <summary>
        /// Raw credential details, collected in the same order as lstCertFormat and rebuilt on each
        /// load.
        /// </summary>
        private List<CredentialInforResult> lstCredentialInfor;
        private CredentialInforResult credentialInfor;
        /// <summary>
        /// Rebuilt on every GetToken call, so only the most recent login body is kept.
        /// </summary>
        private CloudCALoginRequest _cloudCALoginRequest;
        /// <summary>
        /// Null until GetStatusCloudCA succeeds; while it is null, GetToken sends a fixed fallback
        /// value in its place.
        /// </summary>
        private string client_secret;
        /// <summary>
        /// Gives the column key for each CertFormat property. GetTable, LoadGrid, the layout
        /// handler and the click handler all use this same call, so their keys agree.
        /// </summary>
        PropertyDefault<CertFormat> _mapName = new PropertyDefault<CertFormat>();

        private IContainer components = null;
        private UltraPanel ultraPanel2;
        private ErrorProvider error;
        private UltraButton btnLoadCTS;
        private TextBox txtUserId;
        private UltraGroupBox ultraGroupBox1;
        private UltraButton btnCancel;
        private UltraProgressBar uProcessBar;
        private UltraGroupBox ultraGroupBox2;
        private UltraGrid ugListCTS;
        private UltraGridBagLayoutManager ultraGridBagLayoutManager1;

        public frmSignCloudCA()
        {
            // Builds the interactive picker: it creates empty lists, builds the controls, fetches
            // the status and shows an empty grid, so the layout handler has columns to set up
            // before any load.
            try
            {
                lstCertFormat = new List<CertFormat>();
                lstCredentialInfor = new List<CredentialInforResult>();
                InitializeComponent();
                // The user id is pre-filled as "dvpm_" plus the tax code of the logged-in company.
                txtUserId.Text = string.Format("dvpm_{0}", DangNhap.OrgLogin.tax_code);
                // Must run before any login, because GetToken takes client_secret from this call.
                GetStatusCloudCA();
                LoadGrid(lstCertFormat);
            }
            catch (Exception e)
            {
                // Any failure, including one in the status call, is only logged. The window still
                // opens with whatever state was set before the throw.
                log2File.WriteLog(e);
            }
        }

        /// <summary>
        /// CTS duyệt
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="credentialId"></param>
        public frmSignCloudCA(string userId, string credentialId)
        {
            // InitializeComponent is not called on this path, so the instance has no controls. It
            // only logs in and sets the static certFormat for the sign methods.
            try
            {
                lstCertFormat = new List<CertFormat>();
                lstCredentialInfor = new List<CredentialInforResult>();
                // GetStatusCloudCA is not called on this path, so client_secret is still null and
                // GetToken sends its fallback secret. The userId parameter hides the static field,
                // which stays unchanged here.
                accessToken = GetToken(userId);
                if (accessToken.IsNotNullOrEmpty())
                {
                    var certInfor = CredentialsInfor(credentialId, accessToken);
                    // When the login or the info call fails, certFormat keeps whatever value it
                    // held before this constructor ran.
                    if (certInfor.IsNotNullOrEmpty())
                    {
                        certInfor.credentialID = credentialId;
                        certFormat = FormatCertInfo(certInfor.cert, credentialId);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not shown, so the caller sees no message from this path.
                log2File.WriteLog(e);
            }
        }

        /// <summary>
        /// liệt kê CTS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadCTS_Click(object sender, EventArgs e)
        {
            try
            {
                // This empty object is replaced by the CredentialsList result, which can be null.
                var lstCer = new CredentialListResult();
                // Both lists are rebuilt on every click so the grid and the credential-ID lookup
                // in ugListCTS_ClickCell work from the same set.
                lstCertFormat = new List<CertFormat>();
                lstCredentialInfor = new List<CredentialInforResult>();
                userId = txtUserId.Text;
                // An empty token sends control to the last else branch, which reports either an
                // unregistered account or a login error.
                accessToken = GetToken(txtUserId.Text);
                if (accessToken.IsNotNullOrEmpty())
                {
                    // The token from this login is passed both to the list call and to each info
                    // call below.
                    lstCer = CredentialsList(accessToken);
                    if (lstCer != null)
                    {
                        // A login that succeeds but returns no credential IDs means the account
                        // has no certificate or it is not activated.
                        if (lstCer.credentialIDs?.Any() == true)
                        {
                            foreach (var credentialID in lstCer.credentialIDs)
                            {
                                var certInfor = CredentialsInfor(credentialID, accessToken);
                                // A failed info call returns an empty object rather than null;
                                // only certificates that pass this check reach the grid.
                                if (certInfor.IsNotNullOrEmpty())
                                {
                                    certInfor.credentialID = credentialID;
                                    lstCertFormat.Add(FormatCertInfo(certInfor.cert, credentialID));
                                    lstCredentialInfor.Add(certInfor);
                                }
                            }
                            // The grid comes out empty when every info call fails, because rows
                            // come only from lstCertFormat.
                            LoadGrid(lstCertFormat);
                        }
                        else
                        {
                            ZMessageNotify.OkWarning($"{txtUserId.Text} chưa đăng ký chữ kí số hoặc chữ ký chưa được kích hoạt.","Thông báo");
                        }

                    }
                    else
                    {
                        ZMessageNotify.OkError($"Lỗi kết nối đến Server ÝKiến {DangNhap.ApiSignServerAdress} Vui lòng thử lại", "Lỗi");
                    }
                }
                else
                {
                    ZMessageNotify.OkError($"Tài khoản {txtUserId.Text} chưa đăng ký chữ kí số hoặc Lỗi đăng nhập vào Server ÝKiến {DangNhap.ApiSignServerAdress} Vui lòng thử lại", "Lỗi");
                }

            }
            catch (Exception ex)
            {
                // The grid is reloaded from whatever lstCertFormat holds at the moment of the
                // failure, so certificates added before the exception stay visible.
                log2File.WriteLog(ex);
                LoadGrid(lstCertFormat);
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// button cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // certFormat may still hold a row clicked earlier, because ugListCTS_ClickCell stores
            // it before asking for confirmation; only DialogResult tells a confirmed choice apart.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// kiểm tra xem user có đăng ký ký mểm ko
        /// </summary>
        public void GetStatusCloudCA()
        {
            // Asks the main API, not the signing server, for the company's cloud signing status,
            // using the application's login bearer token.
            var request = new RestRequest($"/getApplyCA", Method.GET);
            request.AddHeader("Authorization", $"Bearer {DangNhap.tokenLogin}");
            request.AddHeader("Accept", "application/json");
            var result = RestSharpAPI.ApiCallWithRestRequest(DangNhap.Uri, request, false);
            // A null reply leaves isApplyCloudCA and client_secret unchanged.
            if (result != null)
            {
                var statusClientResult = JsonConvert.DeserializeObject<StatusSignResult>(result);
                // Any code other than S200 also leaves both fields as they were.
                if (statusClientResult.IsNotNullOrEmpty() && statusClientResult.code == "S200")
                {
                    // Only the first entry of the result is used for the apply flag and the
                    // secret.
                    isApplyCloudCA = statusClientResult.result.FirstOrDefault().isApply;
                    client_secret = statusClientResult.result.FirstOrDefault().key;
                }
            }
        }

        /// <summary>
        /// lấy token
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        string GetToken(string userid)
        {
            // The login body combines the secret from GetStatusCloudCA, fixed profile and client
            // ids, and the user id that is typed in or passed to the constructor.
            _cloudCALoginRequest = new CloudCALoginRequest
            {
                client_secret = client_secret ?? "YOUR_CLIENT_SECRET",
                profile_id = "YOUR_PROFILE_ID",
                client_id = "YOUR_CLIENT_ID",
                user_id = userid
            };
            var response = RestSharpAPI.ApiCallWithRestSharp(DangNhap.ApiSignServerAdress,"/login", JsonConvert.SerializeObject(_cloudCALoginRequest), null, null, Method.POST, isRetryOnFailure: false);
            // On S200, resultAPI.result holds the token string itself, and that string is
            // returned.
            var obresult = JsonConvert.DeserializeObject<resultAPI>(response);
            // Any reply other than code S200 gives an empty token, which callers treat as a failed
            // login.
            if (obresult.IsNotNullOrEmpty() && obresult.code == "S200")
            {
                return obresult.result;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// lây danh sách chữ kí số
        /// </summary>
        /// <returns></returns>
        private CredentialListResult CredentialsList(string access_token)
        {
            // Unlike CredentialsInfor, this returns null on failure, and btnLoadCTS_Click shows
            // that as a connection error.
            var response = RestSharpAPI.ApiCallWithRestSharp(DangNhap.ApiSignServerAdress,"/credentials/list", JsonConvert.SerializeObject(new { userId = txtUserId.Text, access_token }), null, null, Method.POST, isRetryOnFailure: false);
            // The request body takes the user id from the text box, not from the static userId, so
            // this method needs the form's controls to exist.
            var objresult = JsonConvert.DeserializeObject<CredentialListRequest>(response);
            if (objresult.IsNotNullOrEmpty() && objresult.code == "S200")
            {
                return objresult.result;
            }
            else return null;
        }

        /// <summary>
        /// lây thông tin cert
        /// </summary>
        /// <returns></returns>
        private CredentialInforResult CredentialsInfor(string credentialID, string access_token)
        {
            // Each credential takes a request of its own, so an account with N credentials costs
            // one login, one list call and N info calls per load click.
            var response = RestSharpAPI.ApiCallWithRestSharp(DangNhap.ApiSignServerAdress,"/credentials/info", JsonConvert.SerializeObject(new { credentialID, access_token }), null, null, Method.POST, isRetryOnFailure: false);
            var objresult = JsonConvert.DeserializeObject<CredentialInforRequest>(response);
            if (objresult.IsNotNullOrEmpty() && objresult.code == "S200")
            {
                return objresult.result;
            }
            else
            {   
                // The empty object carries no cert, and the callers skip it after their
                // IsNotNullOrEmpty check.
                return new CredentialInforResult();
            }
        }

        /// <summary>
        /// Format cert
        /// </summary>
        /// <param name="cert"></param>
        /// <returns></returns>
        private CertFormat FormatCertInfo(Cert cert, string id)
        {
            // Builds one grid row model from the server's certificate. Status and credential id
            // are copied as they are, the serial is converted from decimal to hex, and the tax
            // code, name, email, dates and issuer are cut out of the DN strings.
            var certFormat = new CertFormat
            {
                status = cert.status, //Trạng thái
                cerdentialID = id
            };
            certFormat.serialNumber = ConvertBigIntToHex(cert.serialNumber);
            // The entries keep any space that followed a comma; of the searches below, only the
            // issuer search trims before matching.
            var subjectDNs = cert.subjectDN.Split(new char[] { ',' });

            //Lấy mã số thuế
            var taxCodeString = subjectDNs.FirstOrDefault(c => c.Contains("SERIALNUMBER="));
            if (taxCodeString.IsNotNullOrEmpty())
            {
                // The tax code is the text after the last ':' in that entry, so
                // "SERIALNUMBER=ABC:123" gives "123". An entry with no ':' is kept whole, prefix
                // included.
                var arrs = taxCodeString.Split(new char[] { ':' });
                certFormat.taxCode = arrs[arrs.Length - 1];
            }

            //Lấy CN
            int cnIndex = cert.subjectDN.IndexOf("CN=") + "CN=".Length;
            int nextEqualIndex = cert.subjectDN.IndexOf('=', cnIndex);
            // LastIndexOf(char, start, count) searches backward from nextEqualIndex over count
            // characters, so it never goes back before cnIndex.
            int cnEndIndex = nextEqualIndex != -1 ? cert.subjectDN.LastIndexOf(',', nextEqualIndex, nextEqualIndex - cnIndex + 1) : cert.subjectDN.Length;
            // Example: for "CN=Test User, O=Co", cnIndex is 3 and the next '=' is at 15. The
            // backward search finds the comma at 12, so the name is Substring(3, 9), "Test User".
            // With no later '=', the name runs to the end of the DN.
            certFormat.name = cert.subjectDN.Substring(cnIndex, cnEndIndex - cnIndex).Trim();

            //Lấy Email
            var email = subjectDNs.FirstOrDefault(c => c.StartsWith("E="));
            // A DN without an E= entry leaves email null, and LoadGrid then writes an empty string
            // in its place.
            certFormat.email = email?.Replace("E=", "").Trim();

            // The same pattern applies to both validity dates.
            string dateFormat = "yyyyMMdd";

            // Only the first 8 characters are read, as yyyyMMdd. ParseExact throws when they don't
            // fit that pattern. The output is a short date in the current culture.
            certFormat.validFrom = DateTime.ParseExact(cert.validFrom.Substring(0, 8), dateFormat, null).ToShortDateString();
            certFormat.validTo = DateTime.ParseExact(cert.validTo.Substring(0, 8), dateFormat, null).ToShortDateString();

            //Lấy Issuer
            var arr = cert.issuerDN.Split(new char[] { ',' }).ToList();
            if (arr.Count > 0)
            {
                // Only the first entry containing "CN=" is used. For "CN=Test CA, O=Org" that
                // entry is "CN=Test CA", which gives "Test CA".
                string text = arr.FirstOrDefault(c => c.Trim().Contains("CN="));
                if (!string.IsNullOrEmpty(text))
                {
                    // The issuer name is the text between the first and second '=' of the first
                    // entry containing "CN=".
                    var arrs = text.Split(new char[] { '=' }).ToList();
                    if (!(arrs.Count < 1))
                    {
                        certFormat.certOrg = arrs[1];
                    }
                }
            }

            return certFormat;
        }

        /// <summary>
        /// conver số serianumber(big intger) sang mã16
        /// </summary>
        /// <param name="numberString"></param>
        /// <returns></returns>
        private string ConvertBigIntToHex(string numberString)
        {
            // Holds the hex digits of the running value, one nibble per byte, least significant
            // first, starting from the value zero.
            List<byte> result = new List<byte>();
            result.Add(0);

            // Each decimal digit turns the value into value*10 + digit, computed nibble by nibble
            // with the digit as the first carry. Example "255": after '2' the list is [2]; after
            // '5' it is [9,1], which is 25; after the last '5' it is [F,F], so the result is "FF".
            foreach (char c in numberString)
            {
                int val = c - '0';
                for (int i = 0; i < result.Count; i++)
                {
                    // temp stays within 15 * 10 + 15 = 165, so it never overflows; the low nibble
                    // is kept and the rest carries to the next digit.
                    int temp = result[i] * 10 + val;
                    result[i] = (byte)(temp & 0x0F);
                    val = temp >> 4;
                }
                // A carry left after the last digit needs a new, more significant nibble. The
                // carry is at most 10, so one new nibble always holds it.
                if (val != 0)
                    result.Add((byte)val);
            }

            // Digits are prepended because the list is least significant first. An empty input
            // leaves the single starting 0 and returns "0".
            string hexString = "";
            // Leading zeros in the input add nothing. The top nibble is never 0 unless the value
            // is zero, so the output has no leading zeros except for "0" itself.
            foreach (byte b in result)
                hexString = "0123456789ABCDEF"[b] + hexString;

            return hexString;
        }

        /// <summary>
        /// Đổ dữ liệu vào table
        /// </summary>
        /// <returns></returns>
        public DataTable GetTable()
        {
            // A fresh table with no rows. Column keys come from _mapName so they match the lookups
            // in LoadGrid and the grid handlers.
            DataTable tbl = new DataTable();
            // Only some columns get a caption here; the others keep the default caption, which a
            // DataColumn takes from its name.
            DataColumn colSTT = tbl.Columns.Add("STT", typeof(String));
            colSTT.Caption = "STT";
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.status), typeof(String));
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.name), typeof(String));
            colSTT.Caption = "Đối tượng";
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.serialNumber), typeof(String));
            colSTT.Caption = "Số serial";
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.taxCode), typeof(String));
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.email), typeof(String));
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.validFrom), typeof(String));
            colSTT.Caption = "Ngày hiệu lực";
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.validTo), typeof(String));
            colSTT.Caption = "Ngày hết hiệu lực";
            // Colxoa is a fixed literal key, not a property name. LoadGrid, the layout handler and
            // the click handler all use the same literal.
            colSTT = tbl.Columns.Add("Colxoa", typeof(string));
            colSTT.Caption = "Thao tác";
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.cerdentialID), typeof(string));
            colSTT = tbl.Columns.Add(_mapName.NameProperty((CertFormat a) => a.certOrg), typeof(string));
           
            return tbl;
        }

        /// <summary>
        /// Lên grid
        /// </summary>
        /// <param name="lstcert"></param>
        public void LoadGrid(List<CertFormat> lstcert)
        {
            //Refresh form
            DataTable tbl = this.GetTable();
            try
            {
                // The prefix increment numbers the rows from 1, so the first row's STT is 1.
                Int32 i = 0;
                // A null or empty list still gets the new empty table, which clears the grid.
                if (lstcert != null && lstcert.Count > 0)
                {
                    foreach (CertFormat item in lstcert)
                    {
                        DataRow row = tbl.NewRow();
                        row["STT"] = ++i;
                        // Column names come from NameProperty, so they must match the names
                        // GetTable created for the same properties.
                        row[_mapName.NameProperty((CertFormat a) => a.status)] = item.status.IsNotNullOrEmpty() ? item.status : "";
                        row[_mapName.NameProperty((CertFormat a) => a.serialNumber)] = item.serialNumber.IsNotNullOrEmpty() ? item.serialNumber : "";
                        row[_mapName.NameProperty((CertFormat a) => a.name)] = item.name.IsNotNullOrEmpty() ? item.name : "";
                        row[_mapName.NameProperty((CertFormat a) => a.email)] = item.email.IsNotNullOrEmpty() ? item.email : "";
                        row[_mapName.NameProperty((CertFormat a) => a.validFrom)] = item.validFrom.IsNotNullOrEmpty() ? item.validFrom : "";
                        row[_mapName.NameProperty((CertFormat a) => a.validTo)] = item.validTo.IsNotNullOrEmpty() ? item.validTo : "";
                        // The action column always shows "Ký số"; clicking it selects the row's
                        // certificate.
                        row["Colxoa"] = "Ký số";
                        row[_mapName.NameProperty((CertFormat a) => a.cerdentialID)] = item.cerdentialID.IsNotNullOrEmpty() ? item.cerdentialID : "";
                        row[_mapName.NameProperty((CertFormat a) => a.certOrg)] = item.certOrg.IsNotNullOrEmpty() ? item.certOrg : "";
                        
                        row[_mapName.NameProperty((CertFormat a) => a.taxCode)] = item.taxCode.IsNotNullOrEmpty() ? item.taxCode : "";

                        tbl.Rows.Add(row);

                    }
                }
                // Each call binds a new table, so rows from an earlier load are replaced rather
                // than appended.
                ugListCTS.DataSource = tbl;

            }
            catch (Exception ex)
            {
                // Errors here are shown to the user rather than logged.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Init layer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugListCTS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            UltraGridOverride uGridOverride = layout.Override;

            // The table has no relations, so band 0 holds every column.
            UltraGridBand band = layout.Bands[0];
            // Status, email, credential ID, issuer and tax code stay in the table for lookups but
            // are not shown.
            band.Columns[_mapName.NameProperty((CertFormat a) => a.status)].Hidden = true;
            band.Columns[_mapName.NameProperty((CertFormat a) => a.email)].Hidden = true;

            band.Columns[_mapName.NameProperty((CertFormat a) => a.cerdentialID)].Hidden = true;

            band.Columns[_mapName.NameProperty((CertFormat a) => a.certOrg)].Hidden = true;
            band.Columns[_mapName.NameProperty((CertFormat a) => a.taxCode)].Hidden = true;
            band.Columns["STT"].Width = 30;
            band.Columns[_mapName.NameProperty((CertFormat a) => a.serialNumber)].Width = 100;
            band.Columns[_mapName.NameProperty((CertFormat a) => a.validFrom)].Width = 60;
            band.Columns[_mapName.NameProperty((CertFormat a) => a.validTo)].Width = 60;
            band.Columns["Colxoa"].Width = 50;

            // The group-by box is hidden in InitializeComponent; ExpandAll opens any group rows
            // that grouping would create.
            layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            ugListCTS.Rows.ExpandAll(true);

            // Only data rows are walked, so any group-by rows are skipped. The visible cells are
            // made read-only, and the hidden columns are left as they are.
            var rowEnumerator = ugListCTS.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            foreach (UltraGridRow currentRow in rowEnumerator)
            {
                currentRow.Cells["STT"].Activation = Activation.NoEdit;
                currentRow.Cells[_mapName.NameProperty((CertFormat a) => a.name)].Activation = Activation.NoEdit;
                currentRow.Cells[_mapName.NameProperty((CertFormat a) => a.serialNumber)].Activation = Activation.NoEdit;
                currentRow.Cells[_mapName.NameProperty((CertFormat a) => a.validFrom)].Activation = Activation.NoEdit;
                currentRow.Cells[_mapName.NameProperty((CertFormat a) => a.validTo)].Activation = Activation.NoEdit;
                currentRow.Cells["Colxoa"].Activation = Activation.NoEdit;
            }
            ugListCTS.DisplayLayout.Bands[0].Columns["STT"].CellAppearance.TextHAlign = HAlign.Center;
            ugListCTS.DisplayLayout.Bands[0].Columns["STT"].CellAppearance.TextVAlign = VAlign.Middle;

            // Button style turns each Colxoa cell into the clickable action that
            // ugListCTS_ClickCell handles.
            ugListCTS.DisplayLayout.Bands[0].Columns["Colxoa"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ugListCTS.DisplayLayout.Bands[0].Columns["Colxoa"].CellAppearance.TextHAlign = HAlign.Center;
            ugListCTS.DisplayLayout.Bands[0].Columns["Colxoa"].CellAppearance.TextVAlign = VAlign.Middle;

            // Resetting these appearances drops the highlight colours set in InitializeComponent
            // for the active cell and row.
            uGridOverride.ActiveCellAppearance.Reset();
            uGridOverride.ActiveRowAppearance.Reset();
            // AutoFree sizing together with multi-line cells lets long names wrap and lets each
            // row grow to fit.
            uGridOverride.RowSizing = RowSizing.AutoFree;
            uGridOverride.CellMultiLine = DefaultableBoolean.True;

            // ResizeAllColumns fits the columns to the grid width, so the widths set above act as
            // relative widths.
            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Click grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugListCTS_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicks on any other column do nothing.
            if (e.Cell.Column.Key == "Colxoa")
            {
                // The company check runs only when the certificate carries a tax code; a
                // certificate without one skips it.
                var taxCode = e.Cell.Row.Cells[_mapName.NameProperty((CertFormat a) => a.taxCode)].Value?.ToString();
                if (taxCode.IsNotNullOrEmpty())
                {
                    // The match is an exact, case-sensitive comparison with the logged-in
                    // company's tax code.
                    if(taxCode != DangNhap.OrgLogin.tax_code)
                    {
                        MessageBox.Show($"Chữ ký số của doanh nghiệp khác với DN đang đăng nhập.", "Thông báo", MessageBoxButtons.OK);
                        return;
                    }    
                }
                // The credential ID is read from a hidden column of the clicked row.
                var cerdentialID = e.Cell.Row.Cells[_mapName.NameProperty((CertFormat a) => a.cerdentialID)].Value?.ToString();
                // The chosen certificate is looked up by credential ID in the list behind the grid
                // and stored in the static field the sign methods read.
                certFormat = lstCertFormat.FirstOrDefault(c => c.cerdentialID == cerdentialID);
                if (MessageBox.Show($"Bạn có chắc chắn muốn ký số bằng ký số {certFormat.serialNumber}?", "Thông báo", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // DialogResult is set before Close so the caller can tell a confirmed choice
                    // from a cancel.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Update trạng thái cert của công ty
        /// </summary>
        /// <param name="credentialId"></param>
        /// <param name="userId"></param>
        public static void UpdateStatusSignForCompany(string credentialId, string userId, bool isUsingCa = true)
        {
            // Tells the main API which credential and user the logged-in company signs with and
            // whether cloud signing is on; isUsingCa defaults to true.
            var updateEntity = new UpdateStutusCloudCaRequest()
            {
                idCompany = DangNhap.OrgLogin.to_chuc_id,
                credentialID = credentialId,
                userID = userId,
                isUsingCloudCa = isUsingCa
            };
            var request = new RestRequest($"/updateSignForCompany", Method.POST);
            request.AddHeader("Authorization", $"Bearer {DangNhap.tokenLogin}");
            request.AddHeader("Accept", "application/json");
            request.AddJsonBody(updateEntity);
            var result = RestSharpAPI.ApiCallWithRestRequest(DangNhap.Uri, request, false);
            // The method returns nothing either way, so callers get no status back from it.
            if (result.IsNotNullOrEmpty())
            {
                var updateResult = JsonConvert.DeserializeObject<resultAPI>(result);
            }
        }

        /// <summary>
        /// Ký đăng ký dịch vụ bhxh bằng ký số cloud
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fileNameSigned"></param>
        /// <returns></returns>
        public static string SignDKDVCloudCA(byte[] data, string fileNameSigned)
        {
            // Sends one file in the same multipart shape as SignFilesCloudCA, with pushOrg false
            // and a single approveType B, and returns the raw reply text without parsing it.
            var request = new RestRequest($"/sign/that", Method.POST);
            request.AddHeader("Authorization", $"Bearer {DangNhap.tokenLogin}");
            request.AddHeader("Accept", "application/json");
            request.AlwaysMultipartFormData = true;
            request.AddFileBytes("files", data, fileNameSigned, "application/xml");
            // Reads the static certFormat, so a certificate must be set first; the access token
            // used is the one from the most recent login.
            request.AddParameter("credentialID", certFormat.cerdentialID);
            request.AddParameter("access_token", accessToken);
            request.AddParameter("taxCode", DangNhap.OrgLogin.tax_code);
            request.AddParameter("orgName", DangNhap.OrgLogin.ten_to_chuc);
            request.AddParameter("approveType", "B");
            request.AddParameter("pushOrg", "false");
            var statusSignResult = RestSharpAPI.ApiCallWithRestRequest(DangNhap.ApiSignServerAdress, request, true);
            return statusSignResult;
        }

        /// <summary>
        /// Reads every file from all groups and signs them in one request. Returns the full input
        /// list with results attached, or null on any failure or when no file qualifies.
        /// </summary>
        public static List<SignCloudData> SignFilesCloudCA(Dictionary<int, List<SignCloudData>> dicSignFiles)
        {
            try
            {
                // Every item of every group is added here in dictionary order, whether or not its
                // file is sent, and this list is what a success returns.
                var dataSigned = new List<SignCloudData>();
                var dicFiles = new Dictionary<string, byte[]>();
                var bytes = new byte[] { };

                //Khởi tạo data truyền vào API
                foreach (var dic in dicSignFiles)
                {
                    foreach (var item in dic.Value)
                    {
                        dataSigned.Add(item);
                        var pathFile = item.PathFile;
                        var fileName = Path.GetFileName(pathFile);
                        var extension = Path.GetExtension(pathFile);
                        // The extension check is case-sensitive, so only upper-case .XML and .JSON
                        // files are sent. Other items stay in the returned list without a result.
                        if (extension == ".XML" || extension == ".JSON")
                        {
                            // A file read error throws out of the loop into the outer catch, which
                            // shows the error and returns null.
                            bytes = File.ReadAllBytes(pathFile);
                            // Files are keyed by name alone, so two paths with the same file name
                            // throw here. The outer catch then shows the error and returns null.
                            dicFiles.Add(fileName, bytes);
                        }

                    }
                }


                if (dicFiles.Any())
                {
                    var request = new RestRequest($"/sign/that", Method.POST);
                    request.AddHeader("Authorization", $"Bearer {DangNhap.tokenLogin}");
                    request.AddHeader("Accept", "application/json");
                    request.AlwaysMultipartFormData = true;
                    // pushOrg is true here and false in SignDKDVCloudCA.
                    request.AddParameter("credentialID", certFormat.cerdentialID);
                    request.AddParameter("access_token", accessToken);
                    request.AddParameter("taxCode", DangNhap.OrgLogin.tax_code);
                    request.AddParameter("orgName", DangNhap.OrgLogin.ten_to_chuc);
                    request.AddParameter("pushOrg", true);
                    foreach (var item in dicFiles)
                    {
                        // Every file is sent with the application/xml content type, including the
                        // .JSON ones.
                        request.AddFileBytes("files", item.Value, item.Key, "application/xml");
                        // approveType B is added once for each XML file, so the request can carry
                        // it several times.
                        if(item.Key.Contains(".XML"))
                            request.AddParameter("approveType", "B");
                    }
                    var statusSignResult = RestSharpAPI.ApiCallWithRestRequest(DangNhap.ApiSignServerAdress, request, true);
                    if (statusSignResult.IsNotNullOrEmpty())
                    {
                        var objresult = JsonConvert.DeserializeObject<SignFileResult>(statusSignResult);
                        if (objresult.code == "S200")
                        {
                            if (objresult.result.IsNotNullOrEmpty())
                            {
                                //Lấy dữ liệu kết quả
                                foreach (var item in objresult.result)
                                {
                                    // Results are matched to inputs by file name contained in
                                    // document_name. A result that matches no input throws, and
                                    // the outer catch turns that into null.
                                    var signClouddata = dataSigned.Where(c => item.document_name.Contains(Path.GetFileName(c.PathFile))).OrderByDescending(c => Path.GetFileName(c.PathFile).Length).FirstOrDefault();
                                    // A later result for the same input overwrites the earlier
                                    // one; inputs that get no result keep their previous value.
                                    signClouddata.result = item;
                                }
                                //Trả về dữ liệu collection ký thành công
                                return dataSigned;
                            }
                            else
                            {
                                ZMessageNotify.OkStop("Không lấy được thông tin ký số", "Thông Báo");
                                return null;
                            }
                        }
                        else
                        {
                            try
                            {
                                // The error message may itself be JSON with error_description;
                                // when it isn't, the raw text is shown.
                                var errorMsg = JsonConvert.DeserializeObject<ErrorMsg>(objresult.errorMessage);
                                ZMessageNotify.OkStop(errorMsg.error_description, "Thông Báo");
                            }
                            catch (Exception)
                            {
                                ZMessageNotify.OkStop(objresult.errorMessage, "Thông Báo");
                            }
                    
                            return null;
                        }
                    }
                    else
                    {
                        // The same text is used for both the message and the caption.
                        ZMessageNotify.OkStop("Kết nối Server ký số thất bại, vui lòng thử lại", "Kết nối Server ký số thất bại, vui lòng thử lại");
                        return null;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
                return null;
            }
        }

        /// <summary>
        /// Same flow as SignFilesCloudCA, but every non-empty path is sent whatever its extension.
        /// Items without a path are still returned.
        /// </summary>
        public static List<SendCloudData> SignSendRecordCloudCA(List<SendCloudData> listData)
        {
            try
            {
                // Items without a path are added here but no file is read for them, so they come
                // back with ResultKy unchanged.
                var dataSigned = new List<SendCloudData>();
                var dicFiles = new Dictionary<string, byte[]>();
                //Khởi tạo data truyền vào API
                foreach (var item in listData)
                {
                    dataSigned.Add(item);
                    var pathFile = item.PathFile;
                    if (pathFile.IsNotNullOrEmpty())
                    {
                        var fileName = Path.GetFileName(pathFile);
                        var extension = Path.GetExtension(pathFile);
                        var bytes = File.ReadAllBytes(pathFile);
                        // As in SignFilesCloudCA, two paths with the same file name throw here,
                        // and the method returns null.
                        dicFiles.Add(fileName, bytes);
                    }
                }

                if (dicFiles.Any())
                {
                    var request = new RestRequest($"/sign/that", Method.POST);
                    request.AddHeader("Authorization", $"Bearer {DangNhap.tokenLogin}");
                    request.AddHeader("Accept", "application/json");
                    request.AlwaysMultipartFormData = true;
                    request.AddParameter("credentialID", certFormat.cerdentialID);
                    request.AddParameter("access_token", accessToken);
                    request.AddParameter("taxCode", DangNhap.OrgLogin.tax_code);
                    request.AddParameter("orgName", DangNhap.OrgLogin.ten_to_chuc);
                    request.AddParameter("pushOrg", true);
                    foreach (var item in dicFiles)
                    {
                        request.AddFileBytes("files", item.Value, item.Key, "application/xml");
                        // Contains is case-sensitive, so approveType B is added only for names
                        // containing an upper-case ".XML" anywhere in them.
                        if (item.Key.Contains(".XML"))
                            request.AddParameter("approveType", "B");
                    }
                    var statusSignResult = RestSharpAPI.ApiCallWithRestRequest(DangNhap.ApiSignServerAdress, request, true);
                    if (statusSignResult.IsNotNullOrEmpty())
                    {
                        var objresult = JsonConvert.DeserializeObject<SignFileResult>(statusSignResult);
                        if (objresult.code == "S200")
                        {
                            if (objresult.result.IsNotNullOrEmpty())
                            {
                                //Lấy dữ liệu kết quả
                                foreach (var item in objresult.result)
                                {
                                    // The PathFile check keeps path-less items out of the match,
                                    // since a null path gives a null file name, which
                                    // string.Contains rejects.
                                    var signClouddata = dataSigned.Where(c => c.PathFile.IsNotNullOrEmpty() && item.document_name.Contains(Path.GetFileName(c.PathFile))).OrderByDescending(c => Path.GetFileName(c.PathFile).Length).FirstOrDefault();
                                    signClouddata.ResultKy = item;
                                }
                                //Trả về dữ liệu collection ký thành công
                                return dataSigned;
                            }
                            else
                            {
                                ZMessageNotify.OkStop("Không lấy được thông tin ký số", "Thông Báo");
                                return null;
                            }
                        }
                        else
                        {
                            try
                            {
                                var errorMsg = JsonConvert.DeserializeObject<ErrorMsg>(objresult.errorMessage);
                                ZMessageNotify.OkStop(errorMsg.error_description, "Thông Báo");
                            }
                            catch (Exception)
                            {
                                ZMessageNotify.OkStop(objresult.errorMessage, "Thông Báo");
                            }

                            return null;
                        }
                    }
                    else
                    {
                        ZMessageNotify.OkStop("Kết nối Server ký số thất bại, vui lòng thử lại", "Kết nối Server ký số thất bại, vui lòng thử lại");
                        return null;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
                return null;
            }
        }

        /// <summary>
        /// Disposes the container that holds the ErrorProvider and the layout manager; the base
        /// Form releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the account group with the user id box and load button, the grid group, a
        /// progress bar and the close button. It also wires the load, cancel, grid layout and cell
        /// click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraPanel2 = new UltraPanel();
            this.uProcessBar = new UltraProgressBar();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.btnLoadCTS = new UltraButton();
            this.txtUserId = new TextBox();
            this.btnCancel = new UltraButton();
            this.error = new ErrorProvider(this.components);
            this.ultraGroupBox2 = new UltraGroupBox();
            this.ultraGridBagLayoutManager1 = new UltraGridBagLayoutManager(this.components);
            this.ugListCTS = new UltraGrid();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.error)).BeginInit();
            ((ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.ultraGridBagLayoutManager1)).BeginInit();
            ((ISupportInitialize)(this.ugListCTS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel2.ClientArea.Controls.Add(this.uProcessBar);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel2.Dock = DockStyle.Fill;
            this.ultraPanel2.Location = new Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(734, 401);
            this.ultraPanel2.TabIndex = 20;
            // 
            // uProcessBar
            // 
            this.uProcessBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uProcessBar.Location = new Point(0, 328);
            this.uProcessBar.Margin = new Padding(3, 4, 3, 4);
            this.uProcessBar.Name = "uProcessBar";
            this.uProcessBar.Size = new Size(734, 17);
            this.uProcessBar.TabIndex = 20;
            this.uProcessBar.Text = "[Formatted]";
            this.uProcessBar.TextVisible = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnLoadCTS);
            this.ultraGroupBox1.Controls.Add(this.txtUserId);
            this.ultraGroupBox1.Location = new Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(710, 58);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "Tài khoản ký số";
            // 
            // btnLoadCTS
            // 
            this.btnLoadCTS.Location = new Point(586, 24);
            this.btnLoadCTS.Name = "btnLoadCTS";
            this.btnLoadCTS.Size = new Size(118, 23);
            this.btnLoadCTS.TabIndex = 2;
            this.btnLoadCTS.Text = "Lấy danh sách CTS";
            this.btnLoadCTS.Click += new EventHandler(this.btnLoadCTS_Click);
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new Point(21, 26);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(559, 20);
            this.txtUserId.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(327, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(81, 37);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ugListCTS);
            this.ultraGroupBox2.Location = new Point(12, 76);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new Size(710, 245);
            this.ultraGroupBox2.TabIndex = 21;
            this.ultraGroupBox2.Text = "Danh sách chứng thư số";
            // 
            // ugListCTS
            // 
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.ugListCTS.DisplayLayout.Appearance = appearance1;
            this.ugListCTS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugListCTS.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.ugListCTS.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.ugListCTS.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugListCTS.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugListCTS.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.ugListCTS.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugListCTS.DisplayLayout.MaxColScrollRegions = 1;
            this.ugListCTS.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.ugListCTS.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.ugListCTS.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugListCTS.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugListCTS.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            this.ugListCTS.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugListCTS.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugListCTS.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugListCTS.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            this.ugListCTS.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugListCTS.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugListCTS.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugListCTS.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            this.ugListCTS.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugListCTS.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            this.ugListCTS.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugListCTS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugListCTS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugListCTS.Location = new Point(6, 19);
            this.ugListCTS.Name = "ugListCTS";
            this.ugListCTS.Size = new Size(698, 220);
            this.ugListCTS.TabIndex = 0;
            this.ugListCTS.Text = "Danh sách chứng thư số";
            this.ugListCTS.InitializeLayout += new InitializeLayoutEventHandler(this.ugListCTS_InitializeLayout);
            this.ugListCTS.ClickCell += new ClickCellEventHandler(this.ugListCTS_ClickCell);
            // 
            // frmSignCloudCA
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 401);
            this.Controls.Add(this.ultraPanel2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmSignCloudCA";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ký số từ xa";
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.error)).EndInit();
            ((ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraGridBagLayoutManager1)).EndInit();
            ((ISupportInitialize)(this.ugListCTS)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
