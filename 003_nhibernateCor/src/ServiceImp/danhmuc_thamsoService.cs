using NHibernate;
using System.Collections.Generic;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using System.Xml.Serialization;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Lớp thực hiện danhmuc_thamsoService
    /// </summary>
    public class danhmuc_thamsoService : BaseService<danhmuc_thamso, int>, Idanhmuc_thamsoService
    { 
        public danhmuc_thamsoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Lấy all danh mục tham số
        /// </summary>
        /// <returns></returns>
        public IList<danhmuc_thamso> Get_DanhMucThamSo()
        {
            var list = this.GetAll();
            return list;
        }
    }
}
