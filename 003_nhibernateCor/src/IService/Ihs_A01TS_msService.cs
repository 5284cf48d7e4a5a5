using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_A01TS_ms records, fetched by dossier key given either as a string or
    /// as an int.
    /// </summary>
    public interface Ihs_A01TS_msService : IBaseService<hs_A01TS_ms, int>
    {
        /// <summary>
        /// Takes the dossier key as a string; GetAll_hs_A01TS_ms_ByIDRef takes it as an int.
        /// </summary>
        List<hs_A01TS_ms> GetList(string idRef);
        /// <summary>
        /// Returns every record across all dossiers, not one dossier's records.
        /// </summary>
        IList<hs_A01TS_ms> GetAll_hs_a01tsms();
        IList<hs_A01TS_ms> GetAll_hs_A01TS_ms_ByIDRef(int Idref); 
        ///<summary>
        /// Cập nhật hs_a01tsms
        ///</summary>
        void Update_hs_a01tsms(hs_A01TS_ms hs);
        ///<summary>
        /// Thêm hs_a01tsms
        ///</summary>
        bool Add_hs_a01tsms(hs_A01TS_ms hs);
        ///<summary>
        /// Xóa hs_a01tsms
        ///</summary>
        int Delete_hs_a01tsms(string ID);
        ///<summary>
        /// Xóa hs_a01tsms by IDRef
        ///</summary>
        void Delete_IDref(int IDref);
        ///<summary>
        /// Xóa tất cả hs_a01tsms
        ///</summary>
        int XoaTatCa();
    }
}
