/*
 * Extends IBaseService for lichsugiaodich_dt with int keys: reads filtered by company id plus
 * month, year, trangThai or sohoso strings, a paged search, batch add, and updates by company,
 * status or MaTraVe.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ilichsugiaodich_dtService : IBaseService<lichsugiaodich_dt, int>
    {
        List<lichsugiaodich_dt> Get_All_CongTyId(string Congtyid);
        /// <summary>
        /// total is a ref int, so the caller must assign it before the call and reads back whatever
        /// the method writes; pageIndex and pageSize travel alongside.
        /// </summary>
        List<lichsugiaodich_dt> SeachRecordByKey(string idCongTy, string keySearch, ref int total, int pageIndex, int pageSize);
        List<lichsugiaodich_dt> Get_All_MaTraVe(string Congtyid);
        List<lichsugiaodich_dt> Get_Alls(string Contyid, int month, int year);
        List<lichsugiaodich_dt> SearchTrangThai(string Contyid, int month, int year, string trangThai);
        List<lichsugiaodich_dt> Searchsohoso1(string Contyid, int month, int year, string sohoso);
        /// <summary>
        /// SearchALL combines the month, year, trangThai and sohoso filters that the neighbouring
        /// Search methods take in smaller sets.
        /// </summary>
        List<lichsugiaodich_dt> SearchALL(string Contyid, int month, int year, string trangThai, string sohoso);
        List<lichsugiaodich_dt> SearchSoHoSo(string Contyid, string sohoso);
        List<lichsugiaodich_dt> Searchtrangthai1(string Contyid, string trangthai);
        List<lichsugiaodich_dt> Searchtrangthai_sohoso(string Contyid, string trangthai, string sohoso);
        bool Add(IEnumerable<lichsugiaodich_dt> list);
        void UpdateCongtyId(string congtyId);
        /// <summary>
        /// Takes TransactionVN values rather than lichsugiaodich_dt entities and returns bool.
        /// </summary>
        bool UpdateTrangThai(IEnumerable<TransactionVN> list);
        bool updateDuongDan();
        void UpdateByMaTraVe(lichsugiaodich_dt dt);
        /// <summary>
        /// GetBySoHoSo returns one entity for a sohoso string, while SearchSoHoSo returns a list
        /// scoped by company id.
        /// </summary>
        lichsugiaodich_dt GetBySoHoSo(string sohoso);
        IList<lichsugiaodich_dt> GetAll_ByIDRef(int idref);
    }
}
