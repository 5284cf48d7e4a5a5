/*
 * Contract for hs_D03TSDTK_dt rows on IBaseService with int keys. Reads take a reference id with a
 * type filter, or the int reference alone.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D03TSDTK_dtService : IBaseService<hs_D03TSDTK_dt, int>
    {
        List<hs_D03TSDTK_dt> GetList(string idRef, int type);
        List<hs_D03TSDTK_dt> GetListSaoChep(string idRef, int type);
        List<hs_D03TSDTK_dt> GetAll_hs_d03dtktsdt_ByIDRef(int Idref);
        /// <summary>
        /// Takes the id as a string, although the base key type is int, and returns an int.
        /// </summary>
        int Delete_hs_d03dtktsdt(string ID);
        void Add_hs_d03tsdtkdt(hs_D03TSDTK_dt hs);
        void Update_hs_d03tsdtkdt(hs_D03TSDTK_dt hs);
        void DeleteAll(int idref);
        bool Delete(IEnumerable<int> listId);
    }
}
