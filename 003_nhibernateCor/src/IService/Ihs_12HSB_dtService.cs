using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_12HSB_dt rows; both deletes report how many records were removed.
    /// </summary>
    public interface Ihs_12HSB_dtService : IBaseService<hs_12HSB_dt, int>
    {
        IList<hs_12HSB_dt> GetAll_hs_12HSB_dt();
        /// <summary>
        /// Returns the rows whose parent dossier key equals idref.
        /// </summary>
        IList<hs_12HSB_dt> GetAll_hs_12HSB_dt_ByIDRef(int idref);
        ///<summary>
        /// Cập nhật hs_12HSB_dt
        ///</summary>
        void Update_hs_12HSB_dt(hs_12HSB_dt hs);
        ///<summary>
        /// Thêm hs_12HSB_dt
        ///</summary>
        void Add_hs_12HSB_dt(hs_12HSB_dt hs);
        /// <summary>
        /// Xoá hs_12HSB_dt
        /// </summary>
        /// <param name="id">Khóa chính</param>
        /// <returns>Trả về số record bị ảnh hưởng</returns>
        int DeleteById(string id);
        ///<summary>
        /// Xóa hs_12HSB_dt by IDRef
        ///</summary>
        int DeleteByIdRef(int idref);
    }
}
