/*
 * Service contract for danhmuc_nganh, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_nganhService : IBaseService<danhmuc_nganh, int>
    {
        IList<nhibernateCor.Domain.danhmuc_nganh> layTatCaNganh();
        /// <summary>
        /// Takes ID as a string.
        /// </summary>
        nhibernateCor.Domain.danhmuc_nganh layTatCaNganh_TheoID(string ID);
        /// <summary>
        /// Returns a danhmuc_nganh rather than void.
        /// </summary>
        danhmuc_nganh AddNganh(danhmuc_nganh bv);
    }
}
