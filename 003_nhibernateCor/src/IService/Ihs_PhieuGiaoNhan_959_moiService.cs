/*
 * Contract for hs_PhieuGiaoNhan_959_moi rows on IBaseService with int keys. It declares the same
 * set of members as the hs_PhieuGiaoNhan_959 contract, typed for this entity.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_PhieuGiaoNhan_959_moiService : IBaseService<hs_PhieuGiaoNhan_959_moi, int>
    {
        IList<hs_PhieuGiaoNhan_959_moi> GetAll_hs_PhieuGiaoNhan_959_moi();
        IList<hs_PhieuGiaoNhan_959_moi> GetAll_hs_PhieuGiaoNhan_959_moi_ByIDRef(int idref);
        void Update_hs_PhieuGiaoNhan_959_moi(hs_PhieuGiaoNhan_959_moi hs);
        void Add_hs_PhieuGiaoNhan_959_moi(hs_PhieuGiaoNhan_959_moi hs);
        /// <summary>
        /// Takes the id as a string, although the base key type is int, and returns an int.
        /// </summary>
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool Add(IEnumerable<hs_PhieuGiaoNhan_959_moi> list);
        bool Update(IEnumerable<hs_PhieuGiaoNhan_959_moi> list);
        bool Delete(IEnumerable<int> listId);
        IList<hs_PhieuGiaoNhan_959_moi> GetAll_hs_PhieuGiaoNhan_959_moi_All();
        void Add_or_Update_959(hs_PhieuGiaoNhan_959_moi hs);
    }
}
