/*
 * Service contract for danhmuc_thamso that adds one parameterless list read, Get_DanhMucThamSo.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_thamsoService : IBaseService<danhmuc_thamso, int>
    {
        IList<danhmuc_thamso> Get_DanhMucThamSo();
    }
}
