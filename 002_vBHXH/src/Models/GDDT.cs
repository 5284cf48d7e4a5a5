/*
 * Maps a GDDT element in the response.register.soa namespace, for XmlSerializer, to an object
 * holding one nested KetQuaTiepNhanHosoResponse element.
 */
using System.Xml.Serialization;

namespace vBHXH.Models
{
    [XmlRoot(ElementName = "GDDT", Namespace = "http://response.register.soa/")]
    public class GDDT
    {
        private KetQuaTiepNhanHosoResponse _KetQuaTiepNhanHosoResponse;

        /// <summary>
        /// The name and namespace must match the incoming XML exactly, or deserialization leaves
        /// this property null.
        /// </summary>
        [XmlElement(ElementName = "KetQuaTiepNhanHosoResponse", Namespace = "http://response.register.soa/")]
        public KetQuaTiepNhanHosoResponse KetQuaTiepNhanHosoResponse
        {
            get { return _KetQuaTiepNhanHosoResponse; }
            set { _KetQuaTiepNhanHosoResponse = value; }
        }
    }
}
