/*
 * Declares the same members as Ihs_C65HD_959Service, over the same hs_C65HD_959 entity type, with
 * int keys.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C65HD_959_dtService : IBaseService<hs_C65HD_959, int>
    {
        IList<hs_C65HD_959> GetAll_hs_C65HD_959_dt();

        IList<hs_C65HD_959> GetAll_hs_C65HD_dt_ByIDRef(int idref);

        void Update_hs_C65HD_959(hs_C65HD_959 hs);

        void Add_hs_C65HD_959(hs_C65HD_959 hs);

        bool Update(IEnumerable<hs_C65HD_959> list);

        int DeleteById(int id);

        int DeleteByIdRef(int idref);

        bool Delete(IEnumerable<int> listId);

        /// <summary>
        /// Get takes an int named idRef, whereas several master interfaces take a string for Get.
        /// </summary>
        hs_C65HD_959 Get(int idRef);
    }
}
