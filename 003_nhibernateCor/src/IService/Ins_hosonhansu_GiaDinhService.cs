/*
 * Service contract for ns_hosonhansu_GiaDinh keyed by int, extending IBaseService with lookups by
 * id, employee id, MaGD, one employee code or a list of codes, plus writes and deletes.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_GiaDinhService : IBaseService<ns_hosonhansu_GiaDinh, int>
    {
        List<ns_hosonhansu_GiaDinh> Get_All();
        List<ns_hosonhansu_GiaDinh> Get_ByID(int ID);
        List<ns_hosonhansu_GiaDinh> Get_ByIDNhanVien(int Id_NV);
        List<ns_hosonhansu_GiaDinh> Get_ByMaGD(string MaGD);
        /// <summary>
        /// Takes an IList of code strings, so one call covers several codes, and returns bool.
        /// </summary>
        bool DeleteAllByMa(IList<string> lstMa);
        bool Add(IEnumerable<ns_hosonhansu_GiaDinh> list);
        bool Update(IEnumerable<ns_hosonhansu_GiaDinh> list);
        void AddOrUpdate(ns_hosonhansu_GiaDinh hs);
        void AddOrUpdate(List<ns_hosonhansu_GiaDinh> lsths);
        bool Delete(int Id);
        bool DeleteAll();
        List<ns_hosonhansu_GiaDinh> Get_ByMaNhanVien(string MaNV);
        List<ns_hosonhansu_GiaDinh> Get_ByDSMaNhanVien(List<string> DSMaNV);
        /// <summary>
        /// Returns bool for a pair of strings, Ma_GiaDinh and quanhe.
        /// </summary>
        bool IsExistRelationship(string Ma_GiaDinh, string quanhe);
    }
}
