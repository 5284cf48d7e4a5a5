using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_A02TS_dt rows, mixing single-row and batch operations.
    /// </summary>
    public interface Ihs_A02TS_dtService : IBaseService<hs_A02TS_dt, int>
    {
        /// <summary>
        /// Returns every row across all dossiers, not one dossier's rows.
        /// </summary>
        IList<hs_A02TS_dt> GetAll_hs_A02TS_dt();
        IList<hs_A02TS_dt> GetAll_hs_A02TS_dt_ByIDRef(int Idref); 
        ///<summary>
        /// Cập nhật hs_A02TS_dt
        ///</summary>
        void Update_hs_A02TS_dt(hs_A02TS_dt hs);
        ///<summary>
        /// Thêm hs_A02TS_dt
        ///</summary>
        void Add_hs_A02TS_dt(hs_A02TS_dt hs);
        ///<summary>
        /// Xóa hs_A02TS_dt
        ///</summary>
        int Delete_hs_A02TS_dt(string ID);
        ///<summary>
        /// Xóa hs_A02TS_dt by IDRef
        ///</summary>
        void Delete_IDref(int IDref);
        /// <summary>
        /// Batch add reports overall success as a bool, unlike the single add above, which returns
        /// nothing.
        /// </summary>
        bool Add(IEnumerable<hs_A02TS_dt> list);
        bool Update(IEnumerable<hs_A02TS_dt> list);
        /// <summary>
        /// Takes row keys as ints, while the single delete above takes its key as a string.
        /// </summary>
        bool Delete(IEnumerable<Int32> listId);
    }
}
