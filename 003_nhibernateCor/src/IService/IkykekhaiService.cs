/*
 * Extends IBaseService for kykekhai with int keys: filtered reads, add, update and delete by ID, a
 * MinYear query, a name check, a round list and a bulk insert tied to a BackgroundWorker.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace nhibernateCor.IService
{
    public interface IkykekhaiService : IBaseService<kykekhai, int>
    {
        IList<kykekhai> GetKyKeKhai(string thang, string nam, string loai, int idref, int idTaiKhoan);
        int Add_KyKeKhai(kykekhai hs);
        void Update_KyKeKhai(kykekhai hs);
        void UpdateByID(int ID, int Trangthai);
        int Delete_KyKeKhai(int ID);
        kykekhai ThongTinKykekhai(int id);
        int MinYear();
        /// <summary>
        /// taiKhoanId is a string here, while GetKyKeKhai takes idTaiKhoan as an int.
        /// </summary>
        IList<kykekhai> GetKyKeKhaiChucNangDot(string dot, string thang, string nam, string loai, string taiKhoanId, int TrangThai);
        bool CheckTenKyKeKhaiDot(string dot, string thang, string nam, string loai, int idref, string ten, string donviid);
        List<int> getRound(string nam, string donviid);
        void UpdateDotKyKeKhai(int Dot);
        /// <summary>
        /// worker is passed by ref, so the caller must assign it before the call and the method may
        /// replace the caller's variable; isTransaction is chosen by the caller.
        /// </summary>
        void InsertWithBWorker(IList<kykekhai> entity, bool isTransaction, ref BackgroundWorker worker);
        IList<kykekhai> GetDataBySynchronize(int thang, int nam, string congTyId);
    }
}
