/*
 * Service contract for danhmuc_cqquanlyLD, with a list read by ThanhPhoId and a single read by Ma,
 * both strings.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_cqquanlyLDService : IBaseService<nhibernateCor.Domain.danhmuc_cqquanlyLD, int>
    {
        IList<danhmuc_cqquanlyLD> GetQuanLyLDByThanhPho(string ThanhPhoId);
        nhibernateCor.Domain.danhmuc_cqquanlyLD laycoquanLD_TheoMa(string Ma);
    }
}
