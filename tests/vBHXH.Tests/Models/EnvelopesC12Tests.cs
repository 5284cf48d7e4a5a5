/*
 * Checks that XmlSerializer reads a SOAP GetC12 reply into EnvelopesC12, taking the buffer
 * whatever namespace the response element carries. It also checks that an empty Body still yields
 * a GetC12Response and a GetC12Result, whose buffer is null.
 */
using System.IO;
using System.Xml.Serialization;
using vBHXH.Models;
using Xunit;

namespace vBHXH.Tests.Models
{
    public class EnvelopesC12Tests
    {
        [Fact]
        public void Reads_the_buffer_whatever_the_namespaces()
        {
            const string soap = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<GetC12Response xmlns=\"urn:any\"><GetC12Result><buffer>QUJD</buffer></GetC12Result></GetC12Response>"
                + "</s:Body></s:Envelope>";
            var o = (EnvelopesC12)new XmlSerializer(typeof(EnvelopesC12)).Deserialize(new StringReader(soap));
            Assert.Equal("QUJD", o.Body.GetC12Response.GetC12Result.buffer);
        }

        [Fact]
        public void A_reply_without_a_result_leaves_the_buffer_empty()
        {
            var o = (EnvelopesC12)new XmlSerializer(typeof(EnvelopesC12)).Deserialize(new StringReader("<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body/></Envelope>"));
            // The chain of objects exists even for an empty Body, so only the buffer is null and
            // the access does not throw.
            Assert.Null(o.Body.GetC12Response.GetC12Result.buffer);
        }
    }
}
