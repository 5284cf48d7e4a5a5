using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_01XNTHS_dt rows, adding fetch, single add, update and delete,
    /// per-dossier delete and a table-wide delete.
    /// </summary>
    public interface Ihs_01XNTHS_dtService : IBaseService<hs_01XNTHS_dt, int>
    {
        IList<hs_01XNTHS_dt> GetAll_hs_01xnths();
        /// <summary>
        /// Returns the rows whose parent dossier key equals Idref.
        /// </summary>
        IList<hs_01XNTHS_dt> GetAll_hs_01XNTHS_dt_ByIDRef(int Idref);
        ///<summary>
        /// Cập nhật hs_01xnths
        ///</summary>
        void Update_hs_01xnths(hs_01XNTHS_dt hs);
        ///<summary>
        /// Thêm hs_01xnths
        ///</summary>
        int Add_hs_01xnths(hs_01XNTHS_dt hs);
        ///<summary>
        /// Xóa hs_01xnths
        ///</summary>
        int Delete_hs_01xnths(string ID);
        ///<summary>
        /// Xóa hs_01xnths by IDRef
        ///</summary>
        void Delete_IDref(int IDref);
        ///<summary>
        /// Xóa tất cả hs_01xnths
        ///</summary>
        int XoaTatCa();
    }
}
