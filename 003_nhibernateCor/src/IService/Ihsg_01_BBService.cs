/*
 * Extends IBaseService for hsg_01_BB with int keys: single and list reads by idref and an idref
 * delete returning int.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ihsg_01_BBService : IBaseService<hsg_01_BB, int>
    {
        hsg_01_BB GetByIdRef(int idref);
        int DeleteByIdRef(int idref);
        IList<hsg_01_BB> GetAll_ByIDRef(int idref);
    }
}
