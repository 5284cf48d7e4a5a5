/*
 * Read-only service contract for ns_loaitainanlaodong.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_loaitainanlaodongService : IBaseService<ns_loaitainanlaodong, int>
    {
        IList<ns_loaitainanlaodong> Get_All();
        /// <summary>
        /// Takes a string ID although the entity is keyed by int in IBaseService.
        /// </summary>
        List<ns_loaitainanlaodong> Get_ByID(string ID);
    }
}
