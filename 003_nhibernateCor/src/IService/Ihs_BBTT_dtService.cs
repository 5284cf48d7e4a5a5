using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_BBTT_dt rows; here update and add both report success as a bool.
    /// </summary>
    public interface Ihs_BBTT_dtService:IBaseService<hs_BBTT_dt,int>
    {
        /// <summary>
        /// Returns every row across all dossiers, not one dossier's rows.
        /// </summary>
        IList<hs_BBTT_dt> GetAll_hs_bbttdt();
        IList<hs_BBTT_dt> GetAll_hs_BBTT_dt_ByIDRef(int Idref); 
        ///<summary>
        /// Cập nhật hs_bbttdt
        ///</summary>
        bool Update_hs_bbttdt(hs_BBTT_dt hs);
        ///<summary>
        /// Thêm hs_bbttdt
        ///</summary>
        bool Add_hs_bbttdt(hs_BBTT_dt hs);
        ///<summary>
        /// Xóa hs_bbttdt
        ///</summary>
        int Delete_hs_bbttdt(string ID);
        ///<summary>
        /// Xóa hs_bbttdt by IDRef
        ///</summary>
        void Delete_hs_bbttdt_IDref(int IDref);
    }
}
