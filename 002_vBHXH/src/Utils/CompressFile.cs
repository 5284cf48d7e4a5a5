/*
 * Gzip-compresses and decompresses single files next to their source, and turns an XML string into
 * an object of a requested type. Compress and Decompress stream the data through a 4096-byte
 * buffer, write the result beside the input and return the path they wrote. On any exception they
 * pass it to FormatProcess.ShowException and return null, so callers must check for null.
 * Deserializer swallows its exceptions and does not report them.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace vBHXH.Utils
{
    public class CompressFile
    {
        public static string Compress(FileInfo fi)
        {
            try
            {
                using (FileStream inFile = fi.OpenRead())
                {
                    // Hidden files and files already ending in .gz are skipped and return null.
                    // The output name adds .gz to the full name, so a.txt becomes a.txt.gz, and
                    // File.Create replaces any file of that name.
                    if (!((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) == FileAttributes.Hidden) & (fi.Extension != ".gz"))
                    {
                        using (FileStream outFile = File.Create(fi.FullName + ".gz"))
                        {
                            using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress))
                            {
                                byte[] buffer = new byte[4096];
                                int numRead;
                                while ((numRead = inFile.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    Compress.Write(buffer, 0, numRead);
                                }
                                return outFile.Name;
                            }
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }


        public static string Decompress(FileInfo fi)
        {
            try
            {

                using (FileStream inFile = fi.OpenRead())
                {
                    string curFile = fi.FullName;
                    // The output path drops only the last extension, so C:\x\a.txt.gz gives
                    // C:\x\a.txt, and File.Create overwrites any file already at that path.
                    string origName = curFile.Remove(curFile.Length - fi.Extension.Length);

                    using (FileStream outFile = File.Create(origName))
                    {
                        using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                        {
                            byte[] buffer = new byte[4096];
                            int numRead;
                            while ((numRead = Decompress.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                outFile.Write(buffer, 0, numRead);
                            }
                            return outFile.Name;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }


        public static T Deserializer<T>(string inputString)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                using (System.IO.StringReader reader = new System.IO.StringReader(inputString))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    return (T)Convert.ChangeType((T)serializer.Deserialize(xmlReader), typeof(T));
                }
            }
            catch (Exception)
            {
                // Any parse or type error lands here. For a reference type T, ChangeType of null
                // gives null, so callers get null rather than an exception.
                return (T)Convert.ChangeType(null, typeof(T));
            }



        }
    }

}
