/*
 * Contract for hs_D03TS_dt rows on IBaseService with int keys. Rows are grouped by a reference id
 * and a second discriminator, which some calls take as int doiTuong and others as a string named
 * doituong, DTK or DT.
 */
using System;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D03TS_dtService : IBaseService<hs_D03TS_dt, int>
    {
        List<hs_D03TS_dt> Load_hs_d03ts_dt(string IdRef, int doiTuong);
        /// <summary>
        /// Batch add and update come as List overloads beside the single-row versions below, so the
        /// argument type picks which one runs.
        /// </summary>
        void Add_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt);
        void Update_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt);
        void Delete_hs_d03ts_dt(List<int> listId);
        void DeleteAll_hs_d03ts_dt(int idRef, String doituong);
        IList<hs_D03TS_dt> GetAll_hs_d03tsdt_ByIDRef(int Idref, string DTK);
        void Update_hs_d03ts_dt(hs_D03TS_dt hs);
        void Add_hs_d03ts_dt(hs_D03TS_dt hs);
        int Delete_hs_d03tsdt(string ID, string DTK);
        void Delete_IDref(int IDref, string DTK);
        bool Delete(IEnumerable<int> listId, string DT);
        List<hs_D03TS_dt> GetList(string idRef, int doiTuong);
        void DeleteAll(string idRef, int doituong);
    }
}
