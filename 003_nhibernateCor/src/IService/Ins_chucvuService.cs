/*
 * Extends IBaseService for ns_chucvu with int keys: full, ID and name reads, batch writes, a
 * single Add_chucvu and a lookup by int id.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ins_chucvuService : IBaseService<ns_chucvu, int>
    {
        IList<ns_chucvu> Get_All();
        List<ns_chucvu> Get_ByID(int ID);
        List<ns_chucvu> Get_ByTen(string chucvu);
        bool Add(IEnumerable<ns_chucvu> list);
        bool Update(IEnumerable<ns_chucvu> list);
        bool SaveOrUpdate(IEnumerable<ns_chucvu> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
        bool Add_chucvu(ns_chucvu ns);
        /// <summary>
        /// getNameByID returns the whole ns_chucvu entity, not a string.
        /// </summary>
        ns_chucvu getNameByID(int id);
        bool updateTenChucVuRong();
    }
}
