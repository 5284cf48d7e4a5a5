/*
 * Extends IBaseService for lichsugiaodich with int keys, adding batch add and update returning
 * bool and a parameterless Get_All.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface IlichsugiaodichService : IBaseService<lichsugiaodich, int>
    {
        bool Add(IEnumerable<lichsugiaodich> list);
        bool Update(IEnumerable<lichsugiaodich> list);
        List<lichsugiaodich> Get_All();
    }
}
