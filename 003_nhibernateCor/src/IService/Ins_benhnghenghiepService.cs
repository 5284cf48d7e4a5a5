/*
 * Extends IBaseService for ns_benhnghenghiep with int keys, adding a full list read and a Get_ByID
 * taking a string.
 */
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ins_benhnghenghiepService : IBaseService<ns_benhnghenghiep, int>
    {
        IList<ns_benhnghenghiep> Get_All();
        List<ns_benhnghenghiep> Get_ByID(string ID);
    }
}
