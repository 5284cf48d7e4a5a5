/*
 * Plain holder of six string properties describing one file, including its length and content as
 * text, with a parameterless constructor.
 */
using System.Xml.Serialization;

namespace vBHXH.Models
{
    public class FileToKhai
    {
        public string MaToKhai { get; set; }
        public string MoTaToKhai { get; set; }
        public string TenFile { get; set; }
        public string LoaiFile { get; set; }
        public string DoDaiFile { get; set; }
        public string NoiDungFile { get; set; }

        public FileToKhai() {}
    }
}
