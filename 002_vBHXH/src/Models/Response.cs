/*
 * Models the outer Response element for XmlSerializer, so deserializing it fills GDDT, which then
 * carries the KetQuaTiepNhanHosoResponse result.
 */
using System.Xml.Serialization;

namespace vBHXH.Models
{
    [XmlRoot(ElementName = "Response", Namespace = "http://response.register.soa/")]
    public class Response
    {
        private GDDT _GDDT;

        /// <summary>
        /// Same namespace as the root, so a GDDT child without it stays null.
        /// </summary>
        [XmlElement(ElementName = "GDDT", Namespace = "http://response.register.soa/")]
        public GDDT GDDT
        {
            get { return _GDDT; }
            set { _GDDT = value; }
        }

        private string _Xmlns;

        /// <summary>
        /// Holds the xmlns attribute from the root as plain text.
        /// </summary>
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns
        {
            get { return _Xmlns; }
            set { _Xmlns = value; }
        }
    }
}
