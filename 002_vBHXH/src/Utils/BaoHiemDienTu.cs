/*
 * Holds an electronic insurance envelope with IVAN, unit and dossier sections, plus a signature
 * string and an id.
 */
using System.Xml.Serialization;
using vBHXH.Utils;

namespace vBHXH.Utils
{
    public class BaoHiemDienTu
    {
        private BaoHiemDienTuThongTinIVAN thongTinIVANField;
        private BaoHiemDienTuThongTinDonVi thongTinDonViField;
        private BaoHiemDienTuThongTinHoSo thongTinHoSoField;
        public BaoHiemDienTuThongTinDonVi ThongTinDonVi { get; set; }
        public BaoHiemDienTuThongTinHoSo ThongTinHoSo { get; set; }
        private object cKyDTuField;

        private string idField;

        /// <summary>
        /// The constructor creates all three sections up front, so callers can set their members
        /// without first checking for null.
        /// </summary>
        public BaoHiemDienTu()
        {
            ThongTinHoSo      =  new BaoHiemDienTuThongTinHoSo();
            ThongTinDonVi     =  new BaoHiemDienTuThongTinDonVi();
            ThongTinIVAN      =  new BaoHiemDienTuThongTinIVAN();
        }

        public BaoHiemDienTuThongTinIVAN ThongTinIVAN { get; set; }

        public string CKyDTu { get; set; }

        public string id { get; set; }

    }
}
