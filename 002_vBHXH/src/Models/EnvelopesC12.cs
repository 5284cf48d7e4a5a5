using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace vBHXH.Models
{
    /// <summary>
    /// The SOAP reply uCHistoryFileC12 reads after the C12 request (the "{detail: " prefix
    /// removed): Envelope/Body/GetC12Response/GetC12Result/buffer, buffer being the C12 PDF in base64.
    /// The root is a SOAP 1.1 Envelope (GetC12Response/GetC12Result is the ASMX/basicHttp reply
    /// shape); the namespaces of the inner elements are not known, so those are matched by local name.
    /// </summary>
    [XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class EnvelopesC12 : IXmlSerializable
    {
        public EnvelopesC12Body Body { get; set; } = new EnvelopesC12Body();

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            var root = XElement.Load(reader.ReadSubtree());
            reader.Read();
            var result = Find(Find(Find(root, "Body"), "GetC12Response"), "GetC12Result");
            Body.GetC12Response.GetC12Result.buffer = Find(result, "buffer")?.Value;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Body");
            writer.WriteStartElement("GetC12Response");
            writer.WriteStartElement("GetC12Result");
            writer.WriteElementString("buffer", Body.GetC12Response.GetC12Result.buffer);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static XElement Find(XElement parent, string localName)
        {
            return parent?.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
        }
    }

    public class EnvelopesC12Body
    {
        public EnvelopesC12Response GetC12Response { get; set; } = new EnvelopesC12Response();
    }

    public class EnvelopesC12Response
    {
        public EnvelopesC12Result GetC12Result { get; set; } = new EnvelopesC12Result();
    }

    public class EnvelopesC12Result
    {
        public string buffer { get; set; }
    }
}
