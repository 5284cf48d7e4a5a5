/*
 * Declares loading, bulk writes and deletes for hs_C70A_HD_P2_959_dt rows grouped by an int
 * reference id, in the same shape as the P1 detail interface.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C70A_HD_P2_959_dtService : IBaseService<hs_C70A_HD_P2_959_dt, int>
    {
        List<hs_C70A_HD_P2_959_dt> Load_hs_C70A_HD_P2_dt(int idRef);

        void Add_hs_C70A_HD_P2_959_dt(IEnumerable<hs_C70A_HD_P2_959_dt> listHsC70AHdP2959Dt);

        void Update_hs_C70A_HD_P2_959_dt(IEnumerable<hs_C70A_HD_P2_959_dt> listHsC70AHdP2959Dt);

        void Delete_hs_C70A_HD_P2_959_dt(IEnumerable<int> listId);
        void DeleteAll_hs_C70A_HD_P2_959_dt(int idRef);
        List<hs_C70A_HD_P2_959_dt> GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(int idRef);
        /// <summary>
        /// Takes rows to write and ids to delete in one call, with a single bool result.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_C70A_HD_P2_959_dt> list, IEnumerable<int> listId);
        void DeleteAll(int idRef);
        /// <summary>
        /// Selects rows by a string ma rather than by id, and returns bool.
        /// </summary>
        bool DeleteByMa(string ma);
    }

}
