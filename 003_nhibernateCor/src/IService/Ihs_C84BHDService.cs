/*
 * Declares reads and writes for hs_C84BHD rows, with single and bulk Add overloads and AddOrUpdate
 * for one entity.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C84BHDService : IBaseService<hs_C84BHD, int>
    {
        List<hs_C84BHD> GetList(string idRef);
        bool Add(IEnumerable<hs_C84BHD> list);
        /// <summary>
        /// One entity returns an int; the sequence overload returns bool.
        /// </summary>
        int Add(hs_C84BHD hs);
        bool Update(IEnumerable<hs_C84BHD> list);
        void AddOrUpdate(hs_C84BHD hs);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
