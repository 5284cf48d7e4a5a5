/*
 * Service contract for danhmuc_khoidonvi, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_khoidonviService : IBaseService<danhmuc_khoidonvi, int>
    {
        nhibernateCor.Domain.danhmuc_khoidonvi layKhoiDonVi_TheoMa(string Ma);
        /// <summary>
        /// Returns a concrete List, unlike the IList returned by most Get_All members in these
        /// contracts.
        /// </summary>
        List<nhibernateCor.Domain.danhmuc_khoidonvi> Get_All();
        List<danhmuc_khoidonvi> GetKhoiDonViByMaCoQuanBHXH(string maCoQuanBHXH);
    }
}
