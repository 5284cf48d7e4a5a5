/*
 * Service contract for danhmuc_cqquanlyBHXHHN that adds only a parameterless Get_All to
 * IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_cqquanlyBHXHHNService : IBaseService<danhmuc_cqquanlyBHXHHN, int>
    {
        IList<danhmuc_cqquanlyBHXHHN> Get_All();
    }
}
