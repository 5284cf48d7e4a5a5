using System.Collections.Generic;
using nhibernateCor.Domain;
using NHibernate;

namespace nhibernateCor.IService
{
    public interface ICapTheMau01_dtService : nhibernateDa.IBaseService<CapTheMau01_dt, int>
    {
        /// <summary>
        /// Get đối tượng tham gia bhyt theo idref
        /// </summary>
        /// <param name="IdRef"></param>
        /// <returns></returns>
        List<CapTheMau01_dt> GetAllByIdRef(int IdRef);
        /// <summary>
        /// Takes the same IdRef key as GetAllByIdRef.
        /// </summary>
        List<CapTheMau01_dt> GetAllByIdRefanddsdc(int IdRef);


        /// <summary>
        /// Applies additions and deletions of cards for one call; the boolean reports overall
        /// success.
        /// </summary>
        bool SaveOrDelete(IEnumerable<CapTheMau01_dt> ListAdd,
       List<int> IdDelete);
        IList<CapTheMau01_dt> GetDSMau();

        /// <summary>
        /// Xóa toàn bộ thẻ mẫu theo mã số hồ sơ
        /// </summary>
        /// <param name="IdRef">Mã số hồ sơ</param>
        /// <returns></returns>
        bool DeleteAll(int IdRef);
        /// <summary>
        /// Runs on a caller-supplied stateless session so it can join the caller's unit of work;
        /// the caller owns the session.
        /// </summary>
        void DeleteByMa(IStatelessSession session, string ma);

    }
}
