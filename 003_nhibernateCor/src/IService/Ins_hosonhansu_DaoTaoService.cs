/*
 * Service contract for ns_hosonhansu_DaoTao keyed by int, extending IBaseService with list lookups
 * by id or employee id, bool batch writes and deletes.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_DaoTaoService : IBaseService<ns_hosonhansu_DaoTao, int>
    {
        List<ns_hosonhansu_DaoTao> Get_All();
        List<ns_hosonhansu_DaoTao> Get_ByID(int ID);
        List<ns_hosonhansu_DaoTao> Get_ByIDNhanVien(int Id_NV);
        bool Add(IEnumerable<ns_hosonhansu_DaoTao> list);
        bool Update(IEnumerable<ns_hosonhansu_DaoTao> list);
        void AddOrUpdate(ns_hosonhansu_DaoTao hs);
        /// <summary>
        /// The list overload returns void like the single one, so neither reports success to the
        /// caller.
        /// </summary>
        void AddOrUpdate(List<ns_hosonhansu_DaoTao> lstNsHosonhansuDaoTaos);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
