/*
 * Declares reads and writes for hs_C66HD rows, with single and bulk Add overloads and an
 * AddOrUpdate for one entity.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C66HDService : IBaseService<hs_C66HD, int>
    {
        List<hs_C66HD> GetList(string idRef);
        bool Add(IEnumerable<hs_C66HD> list);
        /// <summary>
        /// The argument type picks the overload: one entity returns an int, a sequence returns
        /// bool.
        /// </summary>
        int Add(hs_C66HD hs);
        bool Update(IEnumerable<hs_C66HD> list);
        void AddOrUpdate(hs_C66HD hs);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
