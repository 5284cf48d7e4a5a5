/*
 * Declares list reads and single or bulk writes for hs_C65B rows, keyed by int and grouped by a
 * reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;



namespace nhibernateCor.IService
{
    public interface Ihs_C65BService : IBaseService<hs_C65B, int>
    {
        List<hs_C65B> GetList(string idRef);

        /// <summary>
        /// The single Add returns an int, while the bulk overload returns bool.
        /// </summary>
        int Add(hs_C65B hs);

        bool Add(IEnumerable<hs_C65B> list);

        bool Update(IEnumerable<hs_C65B> list);

        void AddOrUpdate(hs_C65B hs);

        bool Delete(IEnumerable<int> listId);

        bool DeleteAll(int idRef);
    }

}
