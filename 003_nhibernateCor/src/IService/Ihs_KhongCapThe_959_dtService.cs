/*
 * Service contract for hs_KhongCapThe_959_dt rows with an int key, with reads by idRef, single and
 * batch writes, and delete forms returning a bool or an int.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_KhongCapThe_959_dtService : nhibernateDa.IBaseService<hs_KhongCapThe_959_dt, int>
    {

        /// <summary>
        /// Reads by a string idRef, whereas GetAll_hs_KhongCapThe_959_dt_ByIDRef reads by an int.
        /// </summary>
        List<hs_KhongCapThe_959_dt> GetList(string idRef);
        int Add(hs_KhongCapThe_959_dt hs);
        bool Update(IEnumerable<hs_KhongCapThe_959_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteByMa(string ma);
        void Update_hs_KhongCapThe_959_dt(hs_KhongCapThe_959_dt hs);
        bool DeleteAll(int idRef);
        IList<hs_KhongCapThe_959_dt> GetAll_hs_KhongCapThe_959_dt_ByIDRef(int idref);
        int DeleteByIdRef(int idref);
        int DeleteById(string id);
    }
}
