/*
 * Service contract for ns_ds_nghithaisan keyed by int. Its lookups return lists, and its batch
 * writes return bool, while both AddOrUpdate overloads return void.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_ds_nghithaisanService : IBaseService<ns_ds_nghithaisan, int>
    {
        List<ns_ds_nghithaisan> Get_All();
        List<ns_ds_nghithaisan> Get_ByID(int ID);
        List<ns_ds_nghithaisan> Get_ByIDNhanVien(int Id_NV);
        List<ns_ds_nghithaisan> Get_ByMaNhanVien(string manv);
        /// <summary>
        /// Takes a list of maPhong strings, so several codes are queried in one call.
        /// </summary>
        List<ns_ds_nghithaisan> Get_ByDSNghiThaiSan(List<string> maPhong);
        bool Add(IEnumerable<ns_ds_nghithaisan> list);
        bool Update(IEnumerable<ns_ds_nghithaisan> list);
        void AddOrUpdate(ns_ds_nghithaisan hs);
        void AddOrUpdate(List<ns_ds_nghithaisan> hs);
        bool Delete(List<int> Id);
        bool DeleteAll();
    }
}
