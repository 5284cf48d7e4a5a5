/*
 * Extends IBaseService for hs_TK03TS_959_dt with int keys: reads of every row, by idref or by
 * Masothue, single and batch add and update, and deletes.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TK03TS_959_dtService : IBaseService<hs_TK03TS_959_dt, int>
    {
        IList<hs_TK03TS_959_dt> GetAll_hs_TK03TS_959_dt();
        IList<hs_TK03TS_959_dt> GetAll_hs_TK03TS_959_dt_ByIDRef(int idref);
        void Update_hs_TK03TS_959_dt(hs_TK03TS_959_dt hs);
        void Add_hs_TK03TS_959_dt(hs_TK03TS_959_dt hs);
        /// <summary>
        /// DeleteById takes a string and batch Delete takes int ids; the single deletes return int,
        /// the batch one bool.
        /// </summary>
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool Add(IEnumerable<hs_TK03TS_959_dt> list);
        bool Update(IEnumerable<hs_TK03TS_959_dt> list);
        bool Delete(IEnumerable<int> listId);
        List<hs_TK03TS_959_dt> Get_All(string Masothue);
    }
}
