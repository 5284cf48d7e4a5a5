using System.Collections.Generic;
using nhibernateCor.Domain;

using nhibernateDa;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service for thanhpho records keyed by int, although lookups below take string ids.
    /// </summary>
    public interface IthanhphoService : IBaseService<thanhpho, int>
    {
        
        IList<thanhpho> layTatCaThanhPho();
        /// <summary>
        /// Lay thanh pho (Ma , Ten) theo ID
        /// </summary>
        thanhpho layThanhpho_TheoID(string ID);
        //Them thanhpho
        thanhpho AddThanhPho(thanhpho ttct);
        /// <summary>
        /// Lay MaThanhpho theo Tên thanh pho
        /// </summary>
        /// <param name="TenTP"></param>
        thanhpho layMaThanhpho_TheoTen(string TenTP);
        /// <summary>
        /// Looks up by code, while layMaThanhpho_TheoTen looks up by name.
        /// </summary>
        thanhpho layMaThanhpho_TheoMa(string Ma);
    }
}
