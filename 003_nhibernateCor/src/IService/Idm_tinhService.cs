/*
 * Service contract for dm_tinh, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_tinhService : IBaseService<dm_tinh, int>
    {
        IList<dm_tinh> Get_All();
        /// <summary>
        /// The reads by Ma, MaHC and Ten each return an IList, not a single dm_tinh.
        /// </summary>
        IList<nhibernateCor.Domain.dm_tinh> layTinh_TheoMa(string Ma);
        IList<nhibernateCor.Domain.dm_tinh> layTinh_TheoMahc(string MaHC);
        /// <summary>
        /// Returns a dm_tinh rather than void.
        /// </summary>
        nhibernateCor.Domain.dm_tinh AddTinh(nhibernateCor.Domain.dm_tinh ttct);
        IList<nhibernateCor.Domain.dm_tinh> layTinh_TheoTen(string Ten);
        /// <summary>
        /// GetNameByID, GetListMaTinh and GetDistrictByKey return strings rather than entities.
        /// </summary>
        IList<string> GetNameByID(string ID);
        IList<string> GetListMaTinh();
        string GetDistrictByKey(string Key);
    }
}
