/*
 * Service contract for hs_DSK_HSSV_959_dt rows with an int key, covering reads, single and batch
 * adds, batch updates, and deletes by id, idref or ma.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_DSK_HSSV_959_dtService : nhibernateDa.IBaseService<hs_DSK_HSSV_959_dt, int>
    {
        IList<hs_DSK_HSSV_959_dt> GetAll();
        IList<hs_DSK_HSSV_959_dt> GetAllByIDRef(int idref);
        bool Add(hs_DSK_HSSV_959_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool Add(IEnumerable<hs_DSK_HSSV_959_dt> list);
        bool Update(IEnumerable<hs_DSK_HSSV_959_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        hs_DSK_HSSV_959_dt Get(string idRef);
        void DeleteByMa(NHibernate.IStatelessSession session, string ma);
        /// <summary>
        /// Takes both the rows to save and the int ids to delete in one call and reports one bool.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_DSK_HSSV_959_dt> list, IEnumerable<int> listId);
    }

}
