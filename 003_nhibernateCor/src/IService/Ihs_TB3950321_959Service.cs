/*
 * Declares the service contract for hs_TB3950321_959 records on top of IBaseService with int as
 * the key type, adding list reads, single and batch writes, and deletes by id or idref.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TB3950321_959Service : IBaseService<hs_TB3950321_959, int>
    {
        IList<hs_TB3950321_959> GetAll_hs_TB3950321_959();
        IList<hs_TB3950321_959> GetAll_hs_TB3950321_959_ByIDRef(int idref);
        void Update_hs_TB3950321_959(hs_TB3950321_959 hs);
        /// <summary>
        /// The batch Add and Update return bool, while the single-entity Add_ and Update_ methods
        /// return nothing.
        /// </summary>
        bool Add(IEnumerable<hs_TB3950321_959> list);
        void Add_hs_TB3950321_959(hs_TB3950321_959 hs);
        bool Update(IEnumerable<hs_TB3950321_959> list);
        int DeleteById(int id);
        int DeleteByIdRef(int idref);
        bool Delete(IEnumerable<int> listId);
        /// <summary>
        /// Get returns one record for an int idRef, whereas GetAll_hs_TB3950321_959_ByIDRef returns
        /// a list.
        /// </summary>
        hs_TB3950321_959 Get(int idRef);
    }
}
