/*
 * Service contract for ns_hosonhansu_HDLD keyed by int, extending IBaseService with lookups,
 * several write styles including separate Add_HDLD and Update_HDLD, and deletes by id, code or
 * list of codes.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_HDLDService : IBaseService<ns_hosonhansu_HDLD, int>
    {
        List<ns_hosonhansu_HDLD> Get_All();
        List<ns_hosonhansu_HDLD> Get_ByID(int ID);
        List<ns_hosonhansu_HDLD> Get_ByIDNhanVien(int Id_NV);
        /// <summary>
        /// Takes a list of maPhong strings and an int songay.
        /// </summary>
        List<ns_hosonhansu_HDLD> DsSapHetHd(List<string> maPhong, int songay);
        bool Add(IEnumerable<ns_hosonhansu_HDLD> list);
        bool Update(IEnumerable<ns_hosonhansu_HDLD> list);
        void AddOrUpdate(ns_hosonhansu_HDLD hs);
        /// <summary>
        /// One call receives records to write and a list of int ids to delete, and returns void.
        /// </summary>
        void AddUpdateDelete(List<ns_hosonhansu_HDLD> hs, List<int> Iddelete);
        bool Delete(int Id);
        bool DeleteAll();
        bool DeleteAllByMa(IList<string> lstMa);
        void Add_HDLD(ns_hosonhansu_HDLD hs);
        void Update_HDLD(ns_hosonhansu_HDLD hs);
        List<ns_hosonhansu_HDLD> Get_ByMaNhanVien(string MaNV);
        bool DeleteByMa(string Ma);
    }
}
