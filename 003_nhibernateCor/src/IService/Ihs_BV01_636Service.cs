using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for hs_BV01_636 rows, which adds, updates and deletes in one call.
    /// </summary>
    public interface Ihs_BV01_636Service : IBaseService<hs_BV01_636, int>
    {
        ///<summary>
        /// Xóa hs_BV01_636 by IDRef
        ///</summary>
        int DeleteByIdRef(int idref);
        /// <summary>
        /// Thao tác thêm xóa sửa
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_BV01_636> list, IEnumerable<int> listId);
        /// <summary>
        /// Returns the rows whose parent dossier key equals idref.
        /// </summary>
        IList<hs_BV01_636> GetAll_ByIDRef(int idref);
    }
}
