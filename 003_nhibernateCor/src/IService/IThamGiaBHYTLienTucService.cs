using System.Collections.Generic;
using nhibernateCor.Domain;
using NHibernate;

namespace nhibernateCor.IService
{
    public interface IThamGiaBHYTLienTucService : nhibernateDa.IBaseService<ThamGiaBHYTLienTuc, int>
    {
        /// <summary>
        /// Get đối tượng tham gia bhyt theo idref
        /// </summary>
        /// <param name="IdRef"></param>
        /// <returns></returns>
        List<ThamGiaBHYTLienTuc> GetAllByIdRef(int IdRef);


        /// <summary>
        /// ListAdd entries are stored and ListDelete holds ids of rows to remove, in one call
        /// returning success.
        /// </summary>
        bool SaveOrDelete(IEnumerable<ThamGiaBHYTLienTuc> ListAdd,
       List<int> ListDelete);

        /// <summary>
        /// Xóa toàn bộ bản ghi theo mã số hồ sơ
        /// </summary>
        /// <param name="IdRef">Mã số hồ sơ</param>
        /// <returns></returns>
        bool DeleteAll(int IdRef);
        /// <summary>
        /// The caller owns the stateless session and its transaction.
        /// </summary>
        void DeleteByMa(IStatelessSession session, string ma);

    }
}
