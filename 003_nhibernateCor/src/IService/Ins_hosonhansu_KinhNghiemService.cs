/*
 * Service contract for ns_hosonhansu_KinhNghiem keyed by int, extending IBaseService with list
 * lookups by id or employee id, bool batch writes, id-list delete and DeleteAll.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_KinhNghiemService : IBaseService<ns_hosonhansu_KinhNghiem, int>
    {
        List<ns_hosonhansu_KinhNghiem> Get_All();
        List<ns_hosonhansu_KinhNghiem> Get_ByID(int ID);
        List<ns_hosonhansu_KinhNghiem> Get_ByIDNhanVien(int Id_NV);
        bool Add(IEnumerable<ns_hosonhansu_KinhNghiem> list);
        bool Update(IEnumerable<ns_hosonhansu_KinhNghiem> list);
        void AddOrUpdate(ns_hosonhansu_KinhNghiem hs);
        /// <summary>
        /// The list overload returns void, so callers get no success flag.
        /// </summary>
        void AddOrUpdate(List<ns_hosonhansu_KinhNghiem> lsNsHosonhansuKinhNghiems);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
