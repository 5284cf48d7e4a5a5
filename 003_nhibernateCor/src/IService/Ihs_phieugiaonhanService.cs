/*
 * Extends IBaseService for hs_phieugiaonhan with int keys: reads by idref or by thang, nam, loai
 * and idref strings, add, update, delete, and sign and send updates by int id.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_phieugiaonhanService : IBaseService<hs_phieugiaonhan, int>
    {
        IList<hs_phieugiaonhan> GetAll_phieugiaonhan_ByIDRef(int Idref);
        hs_phieugiaonhan Get(int idRef);
        IList<hs_phieugiaonhan> Get_phieugiaonhan_ByThangNam(string thang, string nam, string loai, string idref);
        bool Update_Phieugiaonhan(hs_phieugiaonhan hs);
        int Add_Phieugiaonhan(hs_phieugiaonhan hs);
        /// <summary>
        /// Delete_Phieugiaonhan takes IdRef as a string, while the reads take it as an int.
        /// </summary>
        int Delete_Phieugiaonhan(string IdRef);
        hs_phieugiaonhan ThongTinHsPhieugiaonhan(int idRef);
        /// <summary>
        /// Omitted trangthai and soHoSo take these interface defaults when called through this
        /// type; Update_Sign returns bool, Update_Sign_Xuat returns void.
        /// </summary>
        bool Update_Sign(int id, string path, bool trangthai = true, string soHoSo = "");
        void Update_Sign_Xuat(int id, string path, bool trangthai = true, string soHoSo = "");
        bool Update_Send(int id, bool trangthai = true);
        bool Update_SendDocument(int id);
    }
}
