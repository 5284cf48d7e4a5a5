/*
 * Service contract for ns_hosonhansu_DanhGia keyed by int, extending IBaseService with lookups by
 * id or employee id, bool batch writes and void AddOrUpdate overloads.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_DanhGiaService : IBaseService<ns_hosonhansu_DanhGia, int>
    {
        List<ns_hosonhansu_DanhGia> Get_All();
        List<ns_hosonhansu_DanhGia> Get_ByID(int ID);
        /// <summary>
        /// This lookup returns an IList, unlike the List returned by the other lookups in this
        /// interface.
        /// </summary>
        IList<ns_hosonhansu_DanhGia> Get_ByIDNhanVien(int Id_NV);
        bool Add(IEnumerable<ns_hosonhansu_DanhGia> list);
        bool Update(IEnumerable<ns_hosonhansu_DanhGia> list);
        void AddOrUpdate(ns_hosonhansu_DanhGia hs);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
        void AddOrUpdate(List<ns_hosonhansu_DanhGia> lstNsHosonhansuDanhGias);
    }
}
