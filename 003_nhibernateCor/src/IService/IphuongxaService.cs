/*
 * Read-only service contract for phuongxa: one lookup by ID, one by code, and one list by
 * QuanHuyenId.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IphuongxaService : IBaseService<phuongxa, int>
    {
        /// <summary>
        /// Takes ID as a string even though IBaseService keys phuongxa by int.
        /// </summary>
        phuongxa layPhuongXa_TheoID(string ID);
        phuongxa layPhuongXa_TheoMa(string Ma);
        IList<phuongxa> GetPhuongXaByID(string QuanHuyenId);
    }
}
