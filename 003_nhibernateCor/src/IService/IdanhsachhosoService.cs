/*
 * Service contract for danhsachhoso. It offers both single-record and bulk forms of add, update
 * and delete, plus members that set signing and sending data on one record by int id.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IdanhsachhosoService : IBaseService<danhsachhoso, int>
    {
        /// <summary>
        /// GetList and GetAll_HoSo_ByIDRef both take an int reference and return an IList.
        /// </summary>
        IList<danhsachhoso> GetList(int idRef);
        IList<danhsachhoso> GetAll_HoSo_ByIDRef(int Idref);

        void Update_danhsachhoso(danhsachhoso hs);

        /// <summary>
        /// Returns an int, whereas Delete_danhsachhoso takes ID as a string and also returns an
        /// int.
        /// </summary>
        int Add_danhsachhoso(danhsachhoso hs);

        int Delete_danhsachhoso(string ID);

        /// <summary>
        /// trangthai defaults to true and soHoSo also has a default, so callers may pass only id
        /// and path. When a call goes through this interface, these declared defaults apply.
        /// </summary>
        void Update_Sign(int id, string path, bool trangthai = true, string soHoSo = "");

        void Update_Sign_Xuat(int id, string path, bool trangthai = true, string soHoSo = "");

        /// <summary>
        /// Returns a bool, whereas the two Update_Sign members return void.
        /// </summary>
        bool Update_Send(int id, bool trangthai = true);

        bool DeleteAll(int idRef);
        bool Delete(IEnumerable<int> listId);
        bool Update(IEnumerable<danhsachhoso> list);
        bool Add(IEnumerable<danhsachhoso> list);
        void Update_SendDocument(int id);
        bool updateDuongDan();
    }
}
