/*
 * Builds a first-time service registration envelope from a dangky_dichvu record and writes it to a
 * file. Envelope owns one Content, created in its constructor. Generate_DK_LanDau_IVAN copies the
 * record's fields into that Content, cleans the phone numbers with StripPrefix, converts the
 * certificate validity dates and attaches one file item. It then passes the whole Envelope to
 * GenerateXML.CreatePO. Any exception is reported through FormatProcess.ShowException and turned
 * into a false result.
 */
using System;

using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH.Models
{
    public class DK_IVAN_HN_LAN_DAU
    {

        public string FilePath { get; set; }

        /// <summary>
        /// Root object handed to CreatePO, so Content and its nested AttachFile and Item travel
        /// with it.
        /// </summary>
        public class Envelope
        {
            public Content Content { get; set; }

            /// <summary>
            /// Creating Content here lets Generate assign its properties directly without a null
            /// check.
            /// </summary>
            public Envelope()
            {
                this.Content = new Content();
                
            }

            /// <summary>
            /// Returns whatever CreatePO reports for writing the Envelope to path, or false if any
            /// step in the block throws.
            /// </summary>
            public bool Generate_DK_LanDau_IVAN(dangky_dichvu dangkyDichvu, string loai, string path)
            {
                try
                {
                    // A fresh Guid is drawn on every call, so regenerating the same record gives a
                    // different RegisterId each time.
                    Content.RegisterId = Guid.NewGuid();
                    Content.OwnerCode = dangkyDichvu.CoQuanBHXHQuanLy;
                    Content.UnitType = dangkyDichvu.KhoiDonVi;
                    Content.TaxNumber = dangkyDichvu.ma_so_thue;
                    Content.UnitName = dangkyDichvu.TenCongTy;
                    Content.TransitionAddress = dangkyDichvu.Diachi;
                    Content.Type = dangkyDichvu.LoaiHinhDonVi;
                    Content.Represendtative = dangkyDichvu.NguoiDaiDien;
                    // A null or empty ChucDanh falls back to a fixed title, so PositionName is
                    // never left blank.
                    Content.PositionName = string.IsNullOrEmpty(dangkyDichvu.ChucDanh) ? "Giám đốc" : dangkyDichvu.ChucDanh;
                    Content.IdentityNumber = dangkyDichvu.SoCMND;
                    // Strips a leading international prefix; digits inside the number are kept.
                    Content.Phone = StripPrefix(dangkyDichvu.SoDienThoai.Trim()).Trim();
                    Content.ContactEmail = dangkyDichvu.Email;
                    Content.Contact = dangkyDichvu.NguoiGiaoDich;
                    // Trim runs before StripPrefix so leading spaces cannot hide a prefix; a null
                    // Mobile or SoDienThoai throws here and ends in the catch with false.
                    Content.Mobile = StripPrefix(dangkyDichvu.Mobile.Trim()).Trim();
                    Content.CaProvider = dangkyDichvu.TenToChucCKS;
                    Content.CaName = dangkyDichvu.TenChuTheCTS;
                    Content.CaSeria = dangkyDichvu.SoSerialCTS;
                    Content.CaValidFrom = ConvertProcess.ConvertDateTimeBHXHHN(dangkyDichvu.ThoiHanTuNgay);
                    Content.CaValidTo = ConvertProcess.ConvertDateTimeBHXHHN(dangkyDichvu.ThoiHanDenNgay);
                    Content.Password = dangkyDichvu.Pass;
                    Content.Ivan = "ivan";
                    Content.UseCA = "true";

                    Content.Mathutuc = "MechTruong";

                    // A new AttachFile and Item are built on each call, replacing any attachment
                    // left by an earlier call.
                    Content.AttachFile = new AttachFile();
                    Content.AttachFile.Item = new Item();
                    Content.AttachFile.Item.AttachName = "MaithanhGiang";
                    Content.AttachFile.Item.FileName = dangkyDichvu.FileName+".PDF";
                    Content.AttachFile.Item.FileData = dangkyDichvu.AttachFile;

                    Content.CKYDTU_DVI = "";
                    Content.CKYDTU_IVAN = "";
                    // Serializes this Envelope, Content included, to path.
                    return GenerateXML.CreatePO<Envelope>(this, path);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                    return false;
                }

            }

        }

        /// <summary>
        /// Tries the prefixes longest first, and the first match wins, so "008484912" becomes
        /// "912"; with "0084" tried first it would leave "84912". "00484123" fails "008484" at its
        /// third character, matches "00484" and yields "123". Input with no listed prefix comes
        /// back unchanged.
        /// </summary>
        private static string StripPrefix(string value)
        {
            foreach (string prefix in new[] { "008484", "00484", "0084" })
            {
                if (value.StartsWith(prefix, StringComparison.Ordinal))
                    return value.Substring(prefix.Length);
            }
            return value;
        }

        /// <summary>
        /// One attachment entry; FileName receives the record's FileName with ".PDF" appended.
        /// </summary>
        public class Item
        {
            public string AttachName { get; set; }
            public string FileName { get; set; }
            public string FileData { get; set; }
        }

        public class AttachFile
        {
            public Item Item { get; set; }
        }


        public class Content
        {
            public Guid RegisterId { get; set; }
            public string OwnerCode { get; set; }
            public string UnitType { get; set; }
            public string TaxNumber { get; set; }
            public string UnitName { get; set; }
            public string TransitionAddress { get; set; }
            public string Type { get; set; }
            public string Represendtative { get; set; }
            public string PositionName { get; set; }
            public string IdentityNumber { get; set; }
            public string Phone { get; set; }
            public string ContactEmail { get; set; }
            public string Contact { get; set; }
            public string Mobile { get; set; }
            public string CaProvider { get; set; }
            public string CaName { get; set; }
            public string CaSeria { get; set; }
            public string CaValidFrom { get; set; }
            public string CaValidTo { get; set; }
            public string Password { get; set; }
            public string Ivan { get; set; }
            public string UseCA { get; set; }
            public string Mathutuc { get; set; }
            public AttachFile AttachFile { get; set; }
            public string CKYDTU_DVI { get; set; }
            public string CKYDTU_IVAN { get; set; }
        }

    }
}
