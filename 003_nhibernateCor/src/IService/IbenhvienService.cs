/*
 * Service contract for benhvien, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IbenhvienService : IBaseService<benhvien, int>
    {
        IList<benhvien> Get_All();
        /// <summary>
        /// ID is passed as a string here, but getHospitalByCityId takes an int.
        /// </summary>
        benhvien layTatCaBenhVien_TheoID(string ID);
        /// <summary>
        /// Returns a benhvien rather than void.
        /// </summary>
        benhvien AddBenhVien(benhvien bv);
        IList<nhibernateCor.Domain.benhvien> getHospitalByCityId(int cityId);
    }
}
