/*
 * Loads a JSON array of MappingItem objects from a file and returns it keyed by each item's source
 * value.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

namespace vBHXH.Utils
{
    public class MappingUtil
    {
        /// <summary>
        /// Đọc mapping từ file
        /// </summary>
        /// <param name="filePath">Đường dẫn file mapping</param>
        /// <returns>Dictionary chứa mapping</returns>
        public static Dictionary<string, MappingItem> GetMappingFromFile(string filePath)
        {
            // Text is decoded as UTF-16 little-endian, though a byte order mark in the file
            // overrides that choice.
            var json = File.ReadAllText(filePath, Encoding.Unicode);
            var serializer = new JavaScriptSerializer();
            var deserializeObject = serializer.Deserialize<List<MappingItem>>(json);
            // ToDictionary throws if two items share a source or any source is null.
            var result = deserializeObject.ToDictionary(x => x.source);

            return result;
        }
    }
}
