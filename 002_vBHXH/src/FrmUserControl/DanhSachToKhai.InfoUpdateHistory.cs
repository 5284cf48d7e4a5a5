using System;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        public partial class FileSign
        {
            /// <summary>
            /// Path of one signed file.
            /// </summary>
            public string PathFileSign { get; set; }
        }
        #region Class

        /// <summary>
        /// One history entry. Type can only be set here at construction; MailSend, MailTo and Time
        /// are filled in by the caller afterwards.
        /// </summary>
        private class InfoUpdateHistory
        {
            #region Properties


            /// <summary>
            /// Acction gửi hồ sơ, ký hồ sơ
            /// </summary>
            public string Type { get; private set; }


            /// <summary>
            /// Ai người cập nhật.
            /// </summary>
            public string MailSend { get; set; }


            /// <summary>
            /// Đối tượng được cập nhật. Mã đăng nhập
            /// </summary>
            public string MailTo { get; set; }


            /// <summary>
            /// Thời gian update.
            /// </summary>
            public DateTime Time { get; set; }

            #endregion
            public InfoUpdateHistory(TypeUpdateHistory type)
            {
                // Only SendDocument and Sign get a label; any other TypeUpdateHistory value leaves
                // Type null, so readers of Type must allow for that.
                if (type == TypeUpdateHistory.SendDocument)
                {
                    Type = "Gửi hồ sơ";
                }
                else if (type == TypeUpdateHistory.Sign)
                {
                    Type = "Ký hồ sơ";
                }
            }
        }
        #endregion
    }
}
