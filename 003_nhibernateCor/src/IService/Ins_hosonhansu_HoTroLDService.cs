/*
 * Service contract for ns_hosonhansu_HoTroLD keyed by int. Its lookup by employee id and its
 * DeleteAll both also take a Type string.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_HoTroLDService : IBaseService<ns_hosonhansu_HoTroLD, int>
    {
        List<ns_hosonhansu_HoTroLD> Get_All();
        List<ns_hosonhansu_HoTroLD> Get_ByID(int ID);
        List<ns_hosonhansu_HoTroLD> Get_ByIDNhanVien(int Id_NV, string Type);
        bool Add(IEnumerable<ns_hosonhansu_HoTroLD> list);
        void AddOrUpdate(ns_hosonhansu_HoTroLD hs);
        bool Update(IEnumerable<ns_hosonhansu_HoTroLD> list);
        bool Delete(int Id);
        bool Delete(IEnumerable<int> listId);
        /// <summary>
        /// Unlike the parameterless DeleteAll elsewhere, this one needs IdMas and Type.
        /// </summary>
        bool DeleteAll(int IdMas, string Type);
    }
}
