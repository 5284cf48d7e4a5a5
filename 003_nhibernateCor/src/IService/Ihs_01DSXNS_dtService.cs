/*
 * Service contract for hs_01DSXNS_dt, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_01DSXNS_dtService : IBaseService<hs_01DSXNS_dt, int>
    {
        IList<nhibernateCor.Domain.hs_01DSXNS_dt> GetAll_hs_01dsxns();

        IList<nhibernateCor.Domain.hs_01DSXNS_dt> GetAll_hs_01DSXNS_ms_ByIDRef(int Idref);

        void Update_hs_01dsxns(hs_01DSXNS_dt hs);

        /// <summary>
        /// Add returns a bool, while Delete_hs_01dsxns takes a string ID and returns an int.
        /// </summary>
        bool Add_hs_01dsxns(hs_01DSXNS_dt hs);

        int Delete_hs_01dsxns(string ID);

        void Delete_IDref(int IDref);

        /// <summary>
        /// Takes no parameter and returns an int.
        /// </summary>
        int XoaTatCa();

        /// <summary>
        /// Takes a List of entities plus string ids in an IList, unlike the int id sequences of the
        /// other AddUpdateDelete members here.
        /// </summary>
        void AddUpdateDelete(List<nhibernateCor.Domain.hs_01DSXNS_dt> lstHs01DsxnsDtsUpdate, IList<string> Id01DSXNS);
    }
}
