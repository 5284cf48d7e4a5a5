/*
 * Service contract for danhmuc_quocgia, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_quocgiaService : IBaseService<danhmuc_quocgia, int>

    {
        danhmuc_quocgia AddQuocGia(danhmuc_quocgia bv);
        IList<nhibernateCor.Domain.danhmuc_quocgia> layTatCaQuocGia();
        nhibernateCor.Domain.danhmuc_quocgia layTatCaQuocGia_TheoID(string ID);
        /// <summary>
        /// Takes string ids, unlike the int id sequences of most other Delete members in these
        /// contracts.
        /// </summary>
        bool Delete(IEnumerable<string> listId);
        bool DeleteAll();
        /// <summary>
        /// Works on a sequence, whereas AddQuocGia handles one entity and returns it.
        /// </summary>
        bool SaveOrUpdate(IEnumerable<danhmuc_quocgia> list);
    }
}
