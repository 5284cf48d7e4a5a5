/*
 * Service contract for ns_phongban keyed by int, adding tree and company lookups, lookups by code
 * or parent id, writes, deletes and a congtyId update.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_phongbanService : IBaseService<ns_phongban, int>
    {
        /// <summary>
        /// Takes an int rootId and returns a flat List.
        /// </summary>
        List<ns_phongban> GetTree(int rootId);
        List<ns_phongban> Get_All(string Contyid);
        List<ns_phongban> Get_ByID(int ID);
        List<ns_phongban> Get_ByMaPhongBan(string MaPB);
        /// <summary>
        /// Overload of Get_ByMaPhongBan that takes a list of codes.
        /// </summary>
        List<ns_phongban> Get_ByMaPhongBan(List<string> MaPB);
        List<ns_phongban> Get_ByDVTrucThuoc(int ChaId);
        bool Add(IEnumerable<ns_phongban> list);
        bool Update(IEnumerable<ns_phongban> list);
        /// <summary>
        /// Returns an int, unlike the bool returned by Add and Update.
        /// </summary>
        int AddOrUpdate(ns_phongban hs);
        bool Delete_ByID(int listId);
        bool DeleteAll();
        void UpdateCongtyId(string congtyId);
    }
}
