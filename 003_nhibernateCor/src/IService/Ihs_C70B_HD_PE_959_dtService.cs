/*
 * Declares full and reference-scoped reads, single and bulk writes, and deletes for
 * hs_C70B_HD_PE_959_dt rows with int keys.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C70B_HD_PE_959_dtService : IBaseService<hs_C70B_HD_PE_959_dt, int>
    {
        IList<hs_C70B_HD_PE_959_dt> GetAll_hs_C70B_HD_PE_959_dt();
        IList<hs_C70B_HD_PE_959_dt> GetAll_hs_C70B_HD_PE_959_dt_ByIDRef(int idref);

        void Update_hs_C70B_HD_PE_959_dt(hs_C70B_HD_PE_959_dt hs);

        /// <summary>
        /// Bulk Add and Update return bool, while the single Add_ and Update_ methods return void.
        /// </summary>
        bool Add(IEnumerable<hs_C70B_HD_PE_959_dt> list);

        void Add_hs_C70B_HD_PE_959_dt(hs_C70B_HD_PE_959_dt hs);

        bool Update(IEnumerable<hs_C70B_HD_PE_959_dt> list);

        int DeleteById(int id);

        /// <summary>
        /// DeleteById and DeleteByIdRef both return an int, unlike the bool list Delete.
        /// </summary>
        int DeleteByIdRef(int idref);

        bool Delete(IEnumerable<int> listId);

        hs_C70B_HD_PE_959_dt Get(int idRef);
    }
}
