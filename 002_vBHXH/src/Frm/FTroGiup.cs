/*
 * Shows a help dialog with the running version, about text, logo and a drop-down of release notes.
 * The constructor fills a map from version string to note text and copies its keys into a list
 * that the combo box binds to. Changing the combo's selection looks up the chosen key in that map
 * and shows its text in the large label. A link click opens the configured website, and errors are
 * reported instead of thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using System.Timers;
using System.Collections.Generic;
using vBHXH.Base;
using vBHXH.Utils;

using vBHXH.Properties;

namespace vBHXH.Frm
{
    /*
     * Module FTroGiup : trợ giúp
     * 
     */
    public partial class FTroGiup : BaseDialogForm
    {
        /// <summary>
        /// Maps each version key to its multi-line change notes. Keys must be unique, because a
        /// repeated key makes Add throw and the constructor fail.
        /// </summary>
        private Dictionary<string, string> dicCBB = new Dictionary<string, string>();
        /// <summary>
        /// Holds the dictionary's keys in enumeration order. It serves as the combo box's data
        /// source, so each entry is a plain string and SelectedValue is that string.
        /// </summary>
        private List<string> listCBB = new List<string>();

        #region Contructor

        public FTroGiup()
        {
            InitializeComponent();
            // Every note must be added before the combo is bound below, since binding can raise
            // the selection handler, which reads this dictionary.
            dicCBB.Add("1.0.1"+".004",
                   "- Cập nhật lại chức năng in báo mẫu 03-TS\n"+
                   "- Cập nhật lại cơ chế chế cho mỗi đợt lập (cắt tờ kê) sẽ được tách riêng dịch vụ kỹ thuật theo thông tư 39 và thông tư 37.");
            dicCBB.Add("1.0.1" + ".003",
                  "- Hàng loạt lỗi nhỏ do anh Nam và chị Hoa tìm thấy"  + "\n" +
                  "- Cập nhật lại biểu mẫu 05-KS để cho phép in cả ngày tỷ lệ khi bệnh nhân chuyển cơ sở \n" +
                  "" + "\n" +
                  "");

            dicCBB.Add("1.0.1" + ".002",
                   "- Fix lỗi import XML (MA_DOITUONG_KCB) không chuyển được  " + "\n" +
                   "- Fix lỗi không chuyển được  XML 4210 + ''"+"" + "\n" +
                   "- Fix lỗi xem trước khi thoát mở phải màn hình chỉ số"+"\n"+
                   "- Fix lỗi select người bệnh ở màn hình Lập chỉ số"+"\n"+
                   ""+"\n"+
                   "- Bổ sung thuốc TH51G8 vào danh mục SHK"+"\n"+
                   "");

            dicCBB.Add("1.0.1" + ".001",
                   "Lỗi Ngay 2019/03/25" + "\n" +
                   "Mở máy tính >> Công cụ >> Cấu hình lên Server "+"\n" +
                   "Bệnh nhân trùng lỗi là do không lấy máy ngày theo thứ tự." + "\n" +
                   "");
            dicCBB.Add("1.0.0.992",
                   "Lỗi Ngay 2019/03/24" + "\n" +
                   "Không cho chọn NBCB mà chọn ngày điều trị." + "\n" +
                   "Nguyên Nhân:  qua yêu cầu mới đây của bộ master đòi hỏi lấy cả ngày hoặc tỷ lệ của NBCB" + "\n" +
                   "Thay đổi cơ chế là cho chọn cả Ngày điều trị và NBCB " + "\n" +
                   "Tuy nhiên Cơ chế lấy tǫng ngày hoặc 1/2,1/3 NBCB  đki xml1/5 là khác nhau." + "\n" +
                   "Thay đổi cơ chế import vào Bệnh nhân Ngày nào mà ngày điều trị thì ưu tiên NBCB," + "\n" +
                   "ko ứng dụng  lấy Nhiều NBCB vào 1 ngày điều trị" + "\n" +
                   "Điề kiện khi tích vào NBCB" + "\n" +
                   "1. File xml 1/5: lấy chuẩn 1/5 và fill vào grid1 Tỷ lệ, đồng thời grid 1_Grid 3 để đúng mã. TK ms cho in" + "\n" +
                   "2. Nếu thuë_ngày(Xml) nhỏ hơn  1/3 Cũng fill sang bình thường" + "\n" +
                   "3. Nếu thuë_ngày(Xml) lớn hơn 1/3 nhưng NBCB chỉ có 1/3 thì fill 1/3 nếu rơi vào 2 TH" + "\n" +
                   "    a, Là ngày DT" + "\n" +
                   "    b, Là NBCB" + "\n" +
                   "" + "\n" +

                   "");

            dicCBB.Add("1.0.0.990",
                  "-Chuyển XML T11/2018 => Trợ cấp diệt CO"+"\n" +
                  "-Cơ chế lỗi nguyên nhân cấu h CPU: Đã fix" + "\n" +
                  "" + "\n" +
                  "");
            dicCBB.Add("1.0.0.974",
                   "- XML4210 giữ nguyên Vẫn chuyển ->BỔ xung so sách" + "\n" +
                   "- Lý do đã lập" + "\n" +
                   "- Lý do Bỏ" + "\n" +
                   "- Cơ chế vẫn chia bác si theo ngày, Nhưng Dịch vụ kỹ thuật đã có WhereBacSi" + "\n" +
                   "" + "\n" +
                   "");

            // Copies the keys into a list because the combo box binds to a list, not to the
            // dictionary itself.
            foreach (KeyValuePair<string, string> eachCBB in dicCBB)
            {
                listCBB.Add(eachCBB.Key);
            }
            // Binding replaces the single item set in the designer with these keys.
            cboUpdate.DataSource = listCBB;
            // Selecting the first key fires the selection handler, so its notes are shown as soon
            // as the dialog opens.
            cboUpdate.SelectedIndex = 0;

            // The version label auto-sizes, so it grows to fit this text.
            lbVersion.Text = Information.GetLocalVersionNumber().ToString();
            lblAbout.Text = Resources.About;
            // Reads the same app setting that the link handler opens. If the key is absent, the
            // label gets no text.
            lblWebsite.Text = ConfigurationManager.AppSettings["PhanMemWebSite"];
            picLogo.Image = Resources.logo;
        }

        #endregion

        #region Event handler
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The address is read again from configuration at click time, not taken from the
                // label's text.
                FormatProcess.StartShell(ConfigurationManager.AppSettings["PhanMemWebSite"]);
            }
            catch (Exception ex)
            {
                // Shows the error to the user so a failed launch does not end the dialog.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #region Cập nhật tự động

        private static readonly string latestVersionInfoFile = "autoUpdate.json";

        #endregion


        /// <summary>
        /// Đóng Form
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Disposing releases the form and its controls, which closes the dialog.
            Dispose();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the bound key string, and it is used to fetch that key's notes. A
            // null or unknown value would make the indexer throw.
            lblLichsuphienban.Text = dicCBB[(string)cboUpdate.SelectedValue];
        }

        #endregion

    }
}
