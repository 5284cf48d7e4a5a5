/*
 * Service contract for quanhuyen adding lookups by Mathanhpho, name, ID and code, plus an add
 * call.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IquanhuyenService : IBaseService<quanhuyen, int>
    {
        IList<quanhuyen> GetQuanHuyenByID(string Mathanhpho);
        /// <summary>
        /// Returns a quanhuyen rather than bool, so the caller gets an entity back from the add.
        /// </summary>
        quanhuyen AddQuanHuyen(quanhuyen ttct);
        quanhuyen layQuanHuyen_TheoTen(string Ten);
        quanhuyen layquanhuyen_TheoID(string ID);
        quanhuyen layquanhuyen_TheoMa(string Ma);
    }
}
