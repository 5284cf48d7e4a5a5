/*
 * Extends IBaseService for hs_TK01TS_po with int keys, adding list reads filtered by idParent or
 * by an int and a BHXHtype string, plus batch writes and deletes.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TK01TS_poService : IBaseService<hs_TK01TS_po, int>
    {
        List<hs_TK01TS_po> GetList(int idParent);
        /// <summary>
        /// Passing one int selects the idParent overload; an int with a string selects this one.
        /// </summary>
        List<hs_TK01TS_po> GetList(int IdRef, string BHXHtype);
        List<hs_TK01TS_po> Get_ByParent(int IdParent, string BHXHtype);
        bool Add(IEnumerable<hs_TK01TS_po> list);
        bool Update(IEnumerable<hs_TK01TS_po> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idParent);
    }
}
