/*
 * Declares reads, single and list writes, and deletes for hs_D01TS_dt rows, filtered by reference
 * id and optionally by a Loai string.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.IService
{
    public interface Ihs_D01TS_dtService : IBaseService<hs_D01TS_dt, int>
    {
        IList<hs_D01TS_dt> GetAll_hs_D01TS_dt();
        IList<hs_D01TS_dt> GetAll_hs_D01TS_dt_ByIDRef(int Idref);

        IList<hs_D01TS_dt> GetAll_hs_D01TS_dt_ByIDRef_And_Type(int Idref, string Loai);

        void Add_hs_D01TS_dt(hs_D01TS_dt hs);

        /// <summary>
        /// The list overloads take List, not IEnumerable, so callers must pass a concrete List.
        /// </summary>
        void Add_hs_D01TS_dt(List<hs_D01TS_dt> listHsD01TsDts);

        void Update_hs_D01TS_dt(hs_D01TS_dt hs);

        void Update_hs_D01TS_dt(List<hs_D01TS_dt> listHsD01TsDts);


        /// <summary>
        /// A string ID returns an int; the IEnumerable&lt;int&gt; overload returns bool.
        /// </summary>
        int Delete_hs_D01TS_dt(string ID);

        bool Delete_hs_D01TS_dt(IEnumerable<int> listID);

        bool DeleteByMa(string ma);
        void Delete_IDref(int IDref);
    }
}
