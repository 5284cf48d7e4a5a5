/*
 * Mirrors Hoso with a NoiDungNgung body set up in the constructor, xsd and xsi attributes, and a
 * CKy_Dvi string.
 */
using System.Xml.Serialization;

namespace vBHXH.Models
{
    public class HosoNgung
    {
        public NoiDungNgung NoiDung { get; set; }

        [XmlAttribute("xsd")]
        public string Xsd { get; set; }

        [XmlAttribute("xsi")]
        public string Xsi { get; set; }

        public string CKy_Dvi { get; set; }

        public HosoNgung()
        {
            NoiDung = new NoiDungNgung();
        }
    }
}
