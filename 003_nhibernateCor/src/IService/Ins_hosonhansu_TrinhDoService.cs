/*
 * Service contract for ns_hosonhansu_TrinhDo keyed by int, extending IBaseService with list
 * lookups by id or employee id, bool batch writes and void AddOrUpdate overloads.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_TrinhDoService : IBaseService<ns_hosonhansu_TrinhDo, int>
    {
        List<ns_hosonhansu_TrinhDo> Get_All();
        List<ns_hosonhansu_TrinhDo> Get_ByID(int ID);
        List<ns_hosonhansu_TrinhDo> Get_ByIDNhanVien(int Id_NV);
        bool Add(IEnumerable<ns_hosonhansu_TrinhDo> list);
        bool Update(IEnumerable<ns_hosonhansu_TrinhDo> list);
        void AddOrUpdate(ns_hosonhansu_TrinhDo hs);
        void AddOrUpdate(List<ns_hosonhansu_TrinhDo> lstNsHosonhansuTrinhDo);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
