/*
 * Service contract for ns_hosonhansu_ThietBi keyed by int, extending IBaseService with list
 * lookups, bool batch writes and void AddOrUpdate.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_ThietBiService : IBaseService<ns_hosonhansu_ThietBi, int>
    {
        List<ns_hosonhansu_ThietBi> Get_All();
        List<ns_hosonhansu_ThietBi> Get_ByID(int ID);
        List<ns_hosonhansu_ThietBi> Get_ByIDNhanVien(int Id_NV);
        bool Add(IEnumerable<ns_hosonhansu_ThietBi> list);
        bool Update(IEnumerable<ns_hosonhansu_ThietBi> list);
        void AddOrUpdate(ns_hosonhansu_ThietBi hs);
        /// <summary>
        /// This overload takes an IList, so any IList implementation can be passed.
        /// </summary>
        void AddOrUpdate(IList<ns_hosonhansu_ThietBi> hs);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
