/*
 * Declares operations on hs_DK04_HSSV12_959_dt rows: listing all or by idref, single and batch add
 * and update, and deletes by id, idref or a list of ids. Get looks a row up by a string idRef
 * rather than the int key.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using NHibernate;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_DK04_HSSV12_959_dtService : IBaseService<hs_DK04_HSSV12_959_dt, int>
    {
        IList<hs_DK04_HSSV12_959_dt> GetAll_hs_DK04_HSSV12_959_dt();

        IList<hs_DK04_HSSV12_959_dt> GetAll_hs_DK04_HSSV12_959_dt_ByIDRef(int idref);

        void Update_hs_DK04_HSSV12_959_dt(hs_DK04_HSSV12_959_dt hs);
        void Add_hs_DK04_HSSV12_959_dt(hs_DK04_HSSV12_959_dt hs);

        int DeleteById(string id);
        int DeleteByIdRef(int idref);

        bool Add(IEnumerable<hs_DK04_HSSV12_959_dt> list);
        bool Update(IEnumerable<hs_DK04_HSSV12_959_dt> list);
        bool Delete(IEnumerable<int> listId);
        hs_DK04_HSSV12_959_dt Get(string idRef);
        /// <summary>
        /// This is the only member here that takes an IStatelessSession, supplied by the caller.
        /// DeleteByMahsns takes just a string and returns bool.
        /// </summary>
        void DeleteByMa(IStatelessSession session, string ma);
        bool DeleteByMahsns(string ma);
    }
}
