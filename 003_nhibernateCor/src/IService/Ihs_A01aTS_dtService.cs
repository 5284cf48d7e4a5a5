using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_A01aTS_dt rows, mixing single-row and batch operations.
    /// </summary>
    public interface Ihs_A01aTS_dtService : IBaseService<hs_A01aTS_dt, int>
    {
        /// <summary>
        /// Returns every row across all dossiers, not one dossier's rows.
        /// </summary>
        IList<hs_A01aTS_dt> layTatCahs_01adt();
        IList<hs_A01aTS_dt> GetAll_hs_A01aTS_dt_ByIDRef(int Idref);
        ///<summary>
        /// Xóa tất cả hs_01adt
        ///</summary>
        int XoaTatCa();
        ///<summary>
        /// Cập nhật hs_01adt
        ///</summary>
        void Update_hs_01adt(hs_A01aTS_dt hs);
        ///<summary>
        /// Thêm hs_01adt
        ///</summary>
        bool Add_hs_01adt(hs_A01aTS_dt hs);
        ///<summary>
        /// Xóa hs_01adt
        ///</summary>
        int Delete_hs_01adt(string ID);
        ///<summary>
        /// Xóa hs_01adt by IDRef
        ///</summary>
        void DeleteAll(int idref);
        /// <summary>
        /// Batch add reports overall success as a bool, unlike the single add above.
        /// </summary>
        bool Add(IEnumerable<hs_A01aTS_dt> list);
        bool Update(IEnumerable<hs_A01aTS_dt> list);
        /// <summary>
        /// Takes row keys as ints, while the single delete above takes its key as a string.
        /// </summary>
        bool Delete(IEnumerable<Int32> listId);
    }
}
