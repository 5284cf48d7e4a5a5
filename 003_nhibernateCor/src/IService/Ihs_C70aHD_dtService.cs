/*
 * Declares grid-scoped reads, bulk writes and deletes for hs_C70aHD_dt rows.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_C70aHD_dtService : IBaseService<hs_C70aHD_dt, int>
    {
        /// <summary>
        /// TypeGrid is nested in class hs_C70aHD_dtService under ServiceImp, and GetList and
        /// DeleteAll both take it to pick a grid.
        /// </summary>
        List<hs_C70aHD_dt> GetList(string idRef, ServiceImp.hs_C70aHD_dtService.TypeGrid type);
        bool Add(IEnumerable<hs_C70aHD_dt> list);
        bool Update(IEnumerable<hs_C70aHD_dt> list);
        bool Delete(IEnumerable<int> listId);

        bool DeleteAll(int idRef, ServiceImp.hs_C70aHD_dtService.TypeGrid type);


    }
}
