/*
 * Service contract for danhmuc_cqquanlyBHXH, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_cqquanlyBHXHService : IBaseService<danhmuc_cqquanlyBHXH, int>
    {
        IList<danhmuc_cqquanlyBHXH> GetQuanLyBHXHByThanhPho(string thanhPhoId);
        /// <summary>
        /// Returns a plain string looked up by CongTyId, not an entity.
        /// </summary>
        string GetKinhGuiByCongTyID(string CongTyId);
        danhmuc_cqquanlyBHXH laycoquanBHXH_TheoMa(string ma);
        /// <summary>
        /// Takes a whole List and reports with a bool.
        /// </summary>
        bool InsertDB(List<danhmuc_cqquanlyBHXH> listdm_cqql);
    }
}
