/*
 * Holds the nested object graph for an XML filing: a Hoso owns one NoiDung, which owns the IVAN,
 * unit and dossier sections. The constructors build this whole chain eagerly, so right after new
 * Hoso() a caller can assign nested values such as NoiDung.ThongTinIVAN.MaIVAN without null
 * checks.
 */
using System;
using System.Xml.Serialization;

namespace vBHXH.Utils
{
    public class Hoso
    {
        public NoiDung NoiDung;
        public string CKy_Dvi { get; set; }

        public Hoso()
        {
            NoiDung = new NoiDung();
        }
    }

    public class NoiDung
    {
        private BaoHiemDienTuThongTinIVAN thongTinIVANField;

        private BaoHiemDienTuThongTinDonVi thongTinDonViField;

        private BaoHiemDienTuThongTinHoSo thongTinHoSoField;

        private System.Object cKyDTuField;

        private string idField;

        public BaoHiemDienTuThongTinIVAN ThongTinIVAN { get; set; }

        public BaoHiemDienTuThongTinDonVi ThongTinDonVi { get; set; }

        public BaoHiemDienTuThongTinHoSo ThongTinHoSo { get; set; }

        public string id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        public NoiDung()
        {
            // All three sections are created here, so a fresh NoiDung never holds a null section
            // unless a caller sets one.
            ThongTinHoSo = new BaoHiemDienTuThongTinHoSo();
            ThongTinDonVi = new BaoHiemDienTuThongTinDonVi();
            ThongTinIVAN = new BaoHiemDienTuThongTinIVAN();
        }
    }

    public class BaoHiemDienTuThongTinIVAN
    {
        private string maIVANField;

        private string tenIVANField;

        /// <summary>
        /// With XmlSerializer, a null MaIVAN is still written as an element marked xsi:nil="true".
        /// </summary>
        [XmlElementAttribute(IsNullable = true)]
        public string MaIVAN
        {
            get { return this.maIVANField; }
            set { this.maIVANField = value; }
        }

        /// <summary>
        /// A null TenIVAN is left out of the XML output entirely.
        /// </summary>
        [XmlElementAttribute(IsNullable = false)]
        public string TenIVAN
        {
            get { return this.tenIVANField; }
            set { this.tenIVANField = value; }
        }
    }
}
