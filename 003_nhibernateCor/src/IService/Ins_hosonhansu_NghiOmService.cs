/*
 * Service contract for ns_hosonhansu_NghiOm keyed by int, extending IBaseService with list
 * lookups, bool batch writes, void AddOrUpdate overloads and a List-of-int delete.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_NghiOmService : IBaseService<ns_hosonhansu_NghiOm, int>
    {
        List<ns_hosonhansu_NghiOm> Get_All();
        List<ns_hosonhansu_NghiOm> Get_ByID(int ID);
        List<ns_hosonhansu_NghiOm> Get_ByIDNhanVien(int Id_NV);
        /// <summary>
        /// Shares its name and signature shape with the method in Ins_hosonhansu_TaiNanLDService
        /// but returns ns_hosonhansu_NghiOm.
        /// </summary>
        List<ns_hosonhansu_NghiOm> Get_ByDSTaiNanLD(List<string> maPhong);
        bool Add(IEnumerable<ns_hosonhansu_NghiOm> list);
        bool Update(IEnumerable<ns_hosonhansu_NghiOm> list);
        void AddOrUpdate(ns_hosonhansu_NghiOm hs);
        void AddOrUpdate(List<ns_hosonhansu_NghiOm> hs);
        bool Delete(List<int> Id);
        bool DeleteAll();
    }
}
