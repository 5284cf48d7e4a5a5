/*
 * Extends IBaseService for lichsugiaodich_dky with int keys: reads by Congtyid or nd, optionally
 * with an int status, batch writes, and status updates taking DangkyDichvu values.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ilichsugiaodich_dkyService : IBaseService<lichsugiaodich_dky, int>
    {
        bool AddOrUpdate(IEnumerable<lichsugiaodich_dky> list);
        bool Update(IEnumerable<lichsugiaodich_dky> list);
        List<lichsugiaodich_dky> Get_All(string Congtyid);
        List<lichsugiaodich_dky> Get_DKLD(string nd);
        List<lichsugiaodich_dky> Get_Messid_DKLD(string nd,int trangthai);
        List<lichsugiaodich_dky> Get_MessID(string Congtyid, int TrangThai);
        bool UpdateTrangThai(IEnumerable<DangkyDichvu> list);
        /// <summary>
        /// Takes a single lichsugiaodich_dky and returns bool, unlike the batch Update.
        /// </summary>
        bool UpdateBySoHS(lichsugiaodich_dky ls);
    }
}
