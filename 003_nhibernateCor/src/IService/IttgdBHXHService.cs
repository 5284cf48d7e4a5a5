using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    /// <summary>
    /// Social-insurance transaction details, one record looked up per company.
    /// </summary>
    public interface IttgdBHXHService : IBaseService<ttgdBHXH, int>
    {
        ttgdBHXH GetTTByCongTyId(string CongTyId);
        ttgdBHXH AddBhxh(ttgdBHXH ttct);
        bool UpdateBhxh(ttgdBHXH ttct);
        /// <summary>
        /// Nhap CongTyID de lay co quan BHXH
        /// </summary>
        /// <param name="CongTyId"></param>
        dm_cqBHXH GetCQQLByCongTyId(string CongTyId);
    }
}
