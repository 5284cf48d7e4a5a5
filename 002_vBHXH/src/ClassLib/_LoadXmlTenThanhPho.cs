using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using nhibernateCor.Domain;

namespace vBHXH.ClassLib
{
    /// <summary>
    /// The province kept in TenThanhPho.xml beside the program, which the printed forms name as the
    /// place of signing.
    /// </summary>
    public static class _LoadXmlTenThanhPho
    {
        /// <summary>The province read from the file, or an empty one when the file is absent.</summary>
        public static dm_tinh LayTenThanhPho()
        {
            string file = Path.Combine(Application.StartupPath, "TenThanhPho.xml");
            if (!File.Exists(file))
                return new dm_tinh();
            using (var stream = File.OpenRead(file))
                return (dm_tinh)new XmlSerializer(typeof(dm_tinh)).Deserialize(stream);
        }
    }
}
