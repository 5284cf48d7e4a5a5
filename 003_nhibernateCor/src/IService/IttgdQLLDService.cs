/*
 * Declares the ttgdQLLD service contract on IBaseService with an int key, adding a CongTyId
 * getter, add and update.
 */
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface IttgdQLLDService : IBaseService<ttgdQLLD, int>
    {
        ttgdQLLD GetTTByCongTyId(string CongTyId);
        ttgdQLLD AddQlld(ttgdQLLD ttct);
        bool UpdateQlld(ttgdQLLD ttct);
    }
}
