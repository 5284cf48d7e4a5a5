/*
 * Holds plain data for a document package. Declaration keeps two lists of Item entries, one for
 * documents and one for attached files. DanhMuc supplies fixed code and name string pairs, grouped
 * by form. Each Item carries a code and a name, plus a file name and the file content as strings.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoHN
{
    public  class Declaration
    {
        public List<Item> DocumentList { get; set; }
        public List<Item> AttachFile { get; set; }
        /// <summary>
        /// Both lists start empty, so callers can add entries without checking for null.
        /// </summary>
        public Declaration()
        {
            DocumentList = new List<Item>();
            AttachFile = new List<Item>();
        }
    }

    public class Item
    {
        public string DocumentCode { get; set; }
        public string DocumentName { get; set; }
        public string AttachName { get; set; }
        public string FileName { get; set; }
        public string FileData { get; set; }
    }

    /// <summary>
    /// Constants come in CODE and NAME pairs for each group. The same code value can appear in
    /// several groups, as D02-TS does in both the 10103 and 10106 sets, so a code alone does not
    /// identify its group.
    /// </summary>
    public class DanhMuc
    {
        //Đối với doanh nghiệp 20.002
        public const string D02_TS_10103_CODE = "D02-TS";//Mẫu D02-TS là mẫu chung
        public const string D02_TS_10103_NAME = "Danh sách lao động tham gia BHXH, BHYT (D02-TS)";
        public const string TK1_TS_10103_CODE = "TK1-TS";
        public const string TK1_TS_10103_NAME = "Tờ khai tham gia BHXH, BHYT (TK1-TS)";
        public const string D01b_TS_10103_CODE = "D01b-TS";
        public const string D01b_TS_10103_NAME = "Văn bản xin truy thu (mẫu D01b-TS)";
        //Đối với doanh nghiệp 20.003 - ngừng tham gia
        public const string D02_TS_10106_CODE = "D02-TS";//Mẫu D02-TS là mẫu chung
        public const string D02_TS_10106_NAME = "Danh sách lao động tham gia BHXH, BHYT (D02-TS)";
        public const string VBCK_10106_CODE = "VBCK";
        public const string VBCK_10106_NAME = "Văn bản cam kết thu hồi thẻ BHYT";
        public const string D01b_TS_10106_CODE = "D01b-TS";
        public const string D01b_TS_10106_NAME = "Văn bản xin truy giảm (mẫu D01b-TS)";
        //Đối với cấp đổi thẻ BHYT (30.001)
        public const string D01_TS_30101_CODE = "D01-TS";
        public const string D01_TS_30101_NAME = "Đơn đề nghị cấp lại, đổi thẻ BHYT (D01-TS) (trường hợp do NLĐ làm mất, rách, hỏng)";


    }
}
