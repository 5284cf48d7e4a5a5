/*
 * Declares list reads, bulk add, update and delete for hs_C65HD_dt rows, plus removal under one
 * reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C65HD_dtService : IBaseService<hs_C65HD_dt, int>
    {
        /// <summary>
        /// idRef is a string here but an int in DeleteAll.
        /// </summary>
        List<hs_C65HD_dt> GetList(string idRef);

        bool Add(IEnumerable<hs_C65HD_dt> list);

        bool Update(IEnumerable<hs_C65HD_dt> list);

        bool Delete(IEnumerable<int> listId);

        bool DeleteAll(int idRef);
    }
}
