/*
 * Extends IBaseService for lichsugiaodichHN_dt with int keys: reads by month and year, optionally
 * with a company id string, batch add and update, status updates from TransactionHNInfo values,
 * and string-returning queries.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface IlichsugiaodichHN_dtService : IBaseService<lichsugiaodichHN_dt, int>
    {
        /// <summary>
        /// GetConnectString and getTimeLastUpdate return strings rather than entities.
        /// </summary>
        string GetConnectString();
        List<lichsugiaodichHN_dt> Get(int month, int year);
        List<lichsugiaodichHN_dt> Get_Alls(string Contyid, int month, int year);
        bool Add(IEnumerable<lichsugiaodichHN_dt> list);
        bool Update(IEnumerable<lichsugiaodichHN_dt> list);
        void UpdateCongtyId(string congtyId);
        bool updateDuongDan();
        string getTimeLastUpdate();
        /// <summary>
        /// Takes TransactionHNInfo values, not lichsugiaodichHN_dt entities, and returns bool.
        /// </summary>
        bool UpdateTrangThai(IEnumerable<TransactionHNInfo> list);
        List<lichsugiaodichHN_dt> Get_Alls_History_Congtyid(string Contyid);
        lichsugiaodichHN_dt History_NotGet_BHXH(string TranmessID);
        bool updateDuongDanGiayHen(lichsugiaodichHN_dt lichsugiaodich);
    }
}
