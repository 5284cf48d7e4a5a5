/*
 * Service contract for danhmuc_nghe, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_ngheService : IBaseService<danhmuc_nghe, int>
    {
        /// <summary>
        /// Filters by the string Manganh and returns an IList.
        /// </summary>
        IList<danhmuc_nghe> GetNgheByIDNganh(string Manganh);
        IList<nhibernateCor.Domain.danhmuc_nghe> layTatCaNghe();
        /// <summary>
        /// Takes ID as a string and returns one danhmuc_nghe.
        /// </summary>
        nhibernateCor.Domain.danhmuc_nghe layTatCaNghe_TheoID(string ID);
        /// <summary>
        /// Returns a danhmuc_nghe rather than void.
        /// </summary>
        danhmuc_nghe AddNghe(danhmuc_nghe bv);
    }
}
