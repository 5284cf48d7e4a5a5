/*
 * Extension helpers for Open XML parts and string sequences. GetXDocument parses a part's XML once
 * and caches the XDocument as an annotation on the part, so later calls return that same object.
 * PutXDocument writes that cached document back into the part, so it belongs after GetXDocument
 * and any edits. StringConcatenate joins strings with no separator.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Ionic.Zip;
using DocumentFormat.OpenXml.Packaging;

namespace vBHXH.Utils
{
    public static class LocalExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string StringConcatenate(this IEnumerable<string> source)
        {
			StringBuilder stringBuilder = new StringBuilder();
			foreach (string value in source)
			{
				stringBuilder.Append(value);
			}
			return stringBuilder.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XDocument GetXDocument(this OpenXmlPart part)
        {
            // A cached document from an earlier call is returned as is, so the part stream is not
            // read again and unsaved edits to it are kept.
            XDocument xDoc = ((OpenXmlPartContainer)part).Annotation<XDocument>();
            if (xDoc != null)
                return xDoc;
            using (StreamReader streamReader = new StreamReader(part.GetStream()))
            {
                using (XmlReader xr = XmlReader.Create(streamReader))
                {
                    xDoc = XDocument.Load(xr);
                }
            }

            ((OpenXmlPartContainer)part).AddAnnotation(xDoc);
            return xDoc;
        }   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutXDocument(this OpenXmlPart part)
        {
            XDocument xDoc = part.GetXDocument();
            if (xDoc == null)
                return;
            // FileMode.Create replaces the part's existing content with the serialized cached
            // document.
            using (Stream partStream = part.GetStream(FileMode.Create, FileAccess.Write))
            using (XmlWriter xw = XmlWriter.Create(partStream))
            {
                xDoc.Save(xw);
            }
        }
    }
}
