/*
 * Holds one record with an integer ID, the strings Ten, Ma and QuanHuyenId, and a reference to a
 * quanhuyen object, storing each value without checks.
 */
using System.IO;
using System.Xml.Serialization;
using System.Data.SqlClient;
using NHibernate;
using System.Xml.Schema;
using System.Xml.XPath;

namespace nhibernateCor.Domain
{
    public class phuongxa
    {
        private int _ID;
        private string _Ten;
        private string _Ma;
        private string _QuanHuyenId;
        
        /// <summary>
        /// Thuộc tính Khởi tạo hoặc lấy giá trị cho File XML đọc
        /// </summary>
        public virtual int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public virtual string Ten
        {
            get
            {
                return _Ten;
            }
            set
            {
                _Ten = value;
            }
        }

        public virtual string Ma
        {
            get
            {
                return _Ma;
            }
            set
            {
                _Ma = value;
            }
        }

        public virtual string QuanHuyenId
        {
            get
            {
                return _QuanHuyenId;
            }
            set
            {
                _QuanHuyenId = value;
            }
        }

        /// <summary>
        /// QuanHuyenId and this reference are set independently, and nothing here keeps the string
        /// in step with the referenced object, so changing one leaves the other as it was.
        /// </summary>
        public virtual quanhuyen quanhuyen { get; set; }
        public phuongxa()
        {
        }
    }
    
}
