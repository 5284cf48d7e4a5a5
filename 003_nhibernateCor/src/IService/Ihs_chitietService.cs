/*
 * Extends IBaseService for hs_chitiet with int keys: a list read by idParent, batch add, update
 * and delete, and DeleteAll by idParent.
 */
using nhibernateDa;
using nhibernateHlp;
using nhibernateCor.Domain;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_chitietService : IBaseService<hs_chitiet, int>
    {
        List<hs_chitiet> GetList(int idParent);
        bool Add(IEnumerable<hs_chitiet> list);
        bool Update(IEnumerable<hs_chitiet> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idParent);
    }
}
