/*
 * Service contract for hs_DK05_959_dt rows over nhibernateDa.IBaseService with an int key, with
 * reads of all rows or one idref, single and batch writes, and deletes.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_DK05_959_dtService : nhibernateDa.IBaseService<hs_DK05_959_dt, int>
    {
        IList<hs_DK05_959_dt> GetAll_hs_DK05_959_dt();
        IList<hs_DK05_959_dt> GetAll_hs_DK05_959_dt_ByIDRef(int idref);
        void Update_hs_DK05_959_dt(hs_DK05_959_dt hs);
        void Add_hs_DK05_959_dt(hs_DK05_959_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        /// <summary>
        /// The batch forms report their outcome as a single bool.
        /// </summary>
        bool Add(IEnumerable<hs_DK05_959_dt> list);
        bool Update(IEnumerable<hs_DK05_959_dt> list);
        bool Delete(IEnumerable<Int32> listId);
    }

}
