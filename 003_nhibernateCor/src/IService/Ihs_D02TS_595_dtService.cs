using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service for hs_D02TS_595_dt detail rows. Some deletes run inside a stateless session
    /// supplied by the caller.
    /// </summary>
    public interface Ihs_D02TS_595_dtService : IBaseService<hs_D02TS_595_dt, int>
    {
        /// <summary>
        /// Tìm tất cả bản ghi chi tiết theo Idref
        /// </summary>
        /// <param name="Idref">Idref</param>
        /// <returns></returns>
        List<hs_D02TS_595_dt> GetAll_ByIDRef(int Idref);

        /// <summary>
        /// Runs in the caller's session, so it joins whatever transaction the caller has opened.
        /// </summary>
        void DeleteAll(IStatelessSession session, int idref);

        /// <summary>
        /// Deletes by code inside the caller's session.
        /// </summary>
        void DeleteByMa(IStatelessSession session, string ma);

        /// <summary>
        /// Applies the adds or updates in list and the deletes in listId together, reported as a
        /// bool.
        /// </summary>
        bool AddUpdateDelete_20160321(IEnumerable<hs_D02TS_595_dt> list, IEnumerable<int> listId);

        /// <summary>
        /// Lấy danh sách mã số bhxh
        /// </summary>
        /// <returns></returns>
        List<string> GetListMaSoBHXH();

        /// <summary>
        /// Like GetAll_ByIDRef, with a further xuattk01 argument.
        /// </summary>
        List<hs_D02TS_595_dt> GetAll_ByIDRef_XuatTk01(int Idref, string xuattk01);
    }
}
