/*
 * Service contract for dm_huyen, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_huyenService : IBaseService<dm_huyen, int>
    {
        IList<dm_huyen> Get_All();
        /// <summary>
        /// Returns a dm_huyen rather than void.
        /// </summary>
        nhibernateCor.Domain.dm_huyen AddHuyen(dm_huyen ttct);
        /// <summary>
        /// Three single reads follow, by Ten, ID and ma_huyen, and each takes a string.
        /// </summary>
        nhibernateCor.Domain.dm_huyen layHuyen_TheoTen(string Ten);
        nhibernateCor.Domain.dm_huyen layhuyen_TheoID(string ID);
        nhibernateCor.Domain.dm_huyen layhuyen_TheoMa(string ma_huyen);
        /// <summary>
        /// Both this and GetListMaHuyen take ma_tinh; this returns entities in a List, and
        /// GetListMaHuyen returns only strings.
        /// </summary>
        List<dm_huyen> GetHuyenByTinh(string ma_tinh);
        IList<string> GetListMaHuyen(string ma_tinh);
        /// <summary>
        /// Takes a whole List and reports with a bool.
        /// </summary>
        bool InsertDB(List<dm_huyen> listhuyen);
    }
}
