/*
 * Extends IBaseService for hs_TK02TS_dt with int keys; GetList and DeleteAll also take a Loai
 * value alongside the reference key.
 */
using nhibernateDa;
using nhibernateCor.Domain;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TK02TS_dtService : IBaseService<hs_TK02TS_dt, int>
    {
        /// <summary>
        /// Loai is a type nested in the class nhibernateCor.ServiceImp.hs_TK02TS_dtService, so this
        /// interface depends on that class to compile.
        /// </summary>
        List<hs_TK02TS_dt> GetList(string idRef, nhibernateCor.ServiceImp.hs_TK02TS_dtService.Loai loai);
        bool Add(IEnumerable<hs_TK02TS_dt> list);
        int Add(hs_TK02TS_dt hs);
        bool Update(IEnumerable<hs_TK02TS_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteByMa(string ma);
        /// <summary>
        /// Takes the entities to write and the int ids to remove in one call and returns bool.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_TK02TS_dt> listAddOrUpdate, IEnumerable<int> listId);
        bool DeleteAll(int idRef, nhibernateCor.ServiceImp.hs_TK02TS_dtService.Loai loai);
    }
}
