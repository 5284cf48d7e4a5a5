/*
 * Plain data record of ten settable properties, two integers and eight strings, with no logic of
 * its own.
 */
namespace vBHXH.Models.HoSoVN
{
    public class CloudData
    {
        /// <summary>
        /// Every property is virtual, so a derived class can override any of them; TimeSend and
        /// File_Size are held as strings, not as numbers.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string MaDonVi { get; set; }
        public virtual string MaSoThue { get; set; }
        public virtual string TimeSend { get; set; }
        public virtual string IP_Server_nop { get; set; }
        public virtual string FileFolder { get; set; }
        public virtual string NameFile { get; set; }
        public virtual string File_Size { get; set; }
        public virtual int Active { get; set; }
        public virtual string Key { get; set; }
    }

}
