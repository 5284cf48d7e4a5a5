/*
 * Service contract for ns_hosonhansu_KTKL keyed by int, extending IBaseService with list lookups,
 * bool batch writes and void AddOrUpdate overloads.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_KTKLService : IBaseService<ns_hosonhansu_KTKL, int>
    {
        List<ns_hosonhansu_KTKL> Get_All();
        List<ns_hosonhansu_KTKL> Get_ByID(int ID);
        List<ns_hosonhansu_KTKL> Get_ByIDNhanVien(int Id_NV);
        /// <summary>
        /// Takes an int parameter named MaNhanVien, not a string.
        /// </summary>
        List<ns_hosonhansu_KTKL> Get_ByLoaiKTKL(int MaNhanVien);
        bool Add(IEnumerable<ns_hosonhansu_KTKL> list);
        bool Update(IEnumerable<ns_hosonhansu_KTKL> list);
        void AddOrUpdate(ns_hosonhansu_KTKL hs);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
        void AddOrUpdate(List<ns_hosonhansu_KTKL> lstNsHosonhansuKtkls);
    }
}
