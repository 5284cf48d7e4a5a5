using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_07SHB_dt rows, adding fetch, single add, update and delete, and
    /// per-dossier delete.
    /// </summary>
    public interface Ihs_07SHB_dtService : IBaseService<hs_07SHB_dt, int>
    {
        IList<hs_07SHB_dt> GetAll_hs_07SHB_dt();
        /// <summary>
        /// Returns the rows whose parent dossier key equals Idref.
        /// </summary>
        IList<hs_07SHB_dt> GetAll_hs_07SHB_dt_ByIDRef(int Idref); 
        ///<summary>
        /// Cập nhật hs_07SHB_dt
        ///</summary>
        void Update_hs_07SHB_dt(hs_07SHB_dt hs);
        ///<summary>
        /// Thêm hs_07SHB_dt
        ///</summary>
        int Add_hs_07SHB_dt(hs_07SHB_dt hs);
        ///<summary>
        /// Xóa hs_07SHB_dt
        ///</summary>
        int Delete_hs_07SHB_dt(string ID);
        ///<summary>
        /// Xóa hs_07SHB_dt by IDRef
        ///</summary>
        void Delete_IDref(int IDref);
    }
}
