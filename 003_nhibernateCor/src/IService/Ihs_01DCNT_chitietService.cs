/*
 * Service contract for hs_01DCNT_chitiet. GetList and DeleteAll are scoped by an int idParent.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_01DCNT_chitietService : IBaseService<hs_01DCNT_chitiet, int>
    {
        List<hs_01DCNT_chitiet> GetList(int idParent);
        /// <summary>
        /// Add, Update and Delete each take a sequence and return a bool.
        /// </summary>
        bool Add(IEnumerable<hs_01DCNT_chitiet> list);
        bool Update(IEnumerable<hs_01DCNT_chitiet> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idParent);
    }
}
