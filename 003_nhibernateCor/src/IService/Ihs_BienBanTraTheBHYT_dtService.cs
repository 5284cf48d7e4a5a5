using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_BienBanTraTheBHYT_dt rows, mixing single-row and batch operations.
    /// </summary>
    public interface Ihs_BienBanTraTheBHYT_dtService : IBaseService<hs_BienBanTraTheBHYT_dt, int>
    {
        /// <summary>
        /// Returns every row across all dossiers, not one dossier's rows.
        /// </summary>
        IList<hs_BienBanTraTheBHYT_dt> GetAll_hs_BienBanTraTheBHYT();
        /// <summary>
        /// Returns the rows whose parent dossier key equals idref.
        /// </summary>
        IList<hs_BienBanTraTheBHYT_dt> GetAll_hs_BienBanTraTheBHYT_ByIDRef(int idref);
        ///<summary>
        /// Cập nhật hs_BienBanTraTheBHYT_dt
        ///</summary>
        void Update_hs_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_dt hs);
        ///<summary>
        /// Thêm hs_BienBanTraTheBHYT_dt
        ///</summary>
        void Add_hs_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_dt hs);
        /// <summary>
        /// Xoá hs_BienBanTraTheBHYT_dt
        /// </summary>
        /// <param name="id">Khóa chính</param>
        /// <returns>Trả về số record bị ảnh hưởng</returns>
        int DeleteById(string id);
        ///<summary>
        /// Xóa hs_BienBanTraTheBHYT_dt by IDRef
        ///</summary>
        int DeleteByIdRef(int idref);
        /// <summary>
        /// Batch add reports overall success as a bool, unlike the single add above, which returns
        /// nothing.
        /// </summary>
        bool Add(IEnumerable<hs_BienBanTraTheBHYT_dt> list);
        bool Update(IEnumerable<hs_BienBanTraTheBHYT_dt> list);
        /// <summary>
        /// Takes row keys as ints, while DeleteById above takes its key as a string and returns a
        /// count instead of a bool.
        /// </summary>
        bool Delete(IEnumerable<Int32> listId);
    }
}
