/*
 * Declares reads, single and bulk updates, and deletes for hs_C65HD_959, an entity with int keys
 * grouped by a reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;



namespace nhibernateCor.IService
{
    public interface Ihs_C65HD_959Service : IBaseService<hs_C65HD_959, int>
    {
        IList<hs_C65HD_959> GetAll_hs_C65HD_959_dt();

        IList<hs_C65HD_959> GetAll_hs_C65HD_dt_ByIDRef(int idref);

        void Update_hs_C65HD_959(hs_C65HD_959 hs);

        void Add_hs_C65HD_959(hs_C65HD_959 hs);

        bool Update(IEnumerable<hs_C65HD_959> list);

        /// <summary>
        /// DeleteById and DeleteByIdRef return an int, while the list Delete returns bool.
        /// </summary>
        int DeleteById(int id);

        int DeleteByIdRef(int idref);

        bool Delete(IEnumerable<int> listId);

        hs_C65HD_959 Get(int idRef);
    }

}
