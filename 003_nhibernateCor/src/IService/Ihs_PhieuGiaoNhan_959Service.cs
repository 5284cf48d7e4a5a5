/*
 * Contract for hs_PhieuGiaoNhan_959 rows on IBaseService with int keys. It offers reads of every
 * row or one reference's rows, single and batch saves, and deletes by string id, by reference or
 * by a list of ids.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_PhieuGiaoNhan_959Service:IBaseService<hs_PhieuGiaoNhan_959,int>
    {
        IList<hs_PhieuGiaoNhan_959> GetAll_hs_PhieuGiaoNhan_959();
        IList<hs_PhieuGiaoNhan_959> GetAll_hs_PhieuGiaoNhan_959_ByIDRef(int idref);
        void Update_hs_PhieuGiaoNhan_959(hs_PhieuGiaoNhan_959 hs);
        void Add_hs_PhieuGiaoNhan_959(hs_PhieuGiaoNhan_959 hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool Add(IEnumerable<hs_PhieuGiaoNhan_959> list);
        bool Update(IEnumerable<hs_PhieuGiaoNhan_959> list);
        bool Delete(IEnumerable<int> listId);
        IList<hs_PhieuGiaoNhan_959> GetAll_hs_PhieuGiaoNhan_959_All();
        /// <summary>
        /// A single-row call that combines adding and updating, alongside the separate Add_ and
        /// Update_ members.
        /// </summary>
        void Add_or_Update_959(hs_PhieuGiaoNhan_959 hs);
    }
}
