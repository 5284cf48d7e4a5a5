using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    /// <summary>
    /// Service contract for ns_hosonhansu_TaiNanLD keyed by int, extending IBaseService with list
    /// lookups, a department-code query and bool writes.
    /// </summary>
    public interface Ins_hosonhansu_TaiNanLDService : IBaseService<ns_hosonhansu_TaiNanLD, int>
    {
        List<ns_hosonhansu_TaiNanLD> Get_All();
        List<ns_hosonhansu_TaiNanLD> Get_ByID(int ID);
        List<ns_hosonhansu_TaiNanLD> Get_ByIDNhanVien(int Id_NV);
        List<ns_hosonhansu_TaiNanLD> Get_ByDSTaiNanLD(List<string> maPhong);
        bool Add(IEnumerable<ns_hosonhansu_TaiNanLD> list);
        bool Update(IEnumerable<ns_hosonhansu_TaiNanLD> list);
        void AddOrUpdate(ns_hosonhansu_TaiNanLD hs);
        /// <summary>
        /// Delete takes one int id only; no list overload is declared here.
        /// </summary>
        bool Delete(int Id);
        bool DeleteAll();
    }
}
