/*
 * Service contract for dm_xa. Its reads go by ID, by Ma, by Mahuyen, or by Matinh with Mahuyen,
 * and all of these are strings.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_xaService : IBaseService<dm_xa, int>
    {        
        IList<dm_xa> Get_All();
        nhibernateCor.Domain.dm_xa layXa_TheoID(string ID);
        nhibernateCor.Domain.dm_xa layXa_TheoMa(string Ma);
        List<dm_xa> GetXaByMaHuyen(string Mahuyen);
        IList<dm_xa> GetXaByTinhHuyen(string Matinh,string Mahuyen);
        /// <summary>
        /// Returns strings only, filtered by maTinh and maHuyen.
        /// </summary>
        IList<string> GetListMaXa(string maTinh,string maHuyen);
        bool InsertDB(List<dm_xa> listxa);
        /// <summary>
        /// Takes the three codes matinh, mahuyen and maxa and returns one string.
        /// </summary>
        string GetAddress(string matinh, string mahuyen, string maxa);
    }
}
