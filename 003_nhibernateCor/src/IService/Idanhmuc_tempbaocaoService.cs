/*
 * Service contract for danhmuc_tempbaocao, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_tempbaocaoService : IBaseService<danhmuc_tempbaocao, int>
    {
        /// <summary>
        /// GetList returns a List and GetAll_danhmuc_tempbaocao returns an IList; neither takes a
        /// filter.
        /// </summary>
        List<danhmuc_tempbaocao> GetList();
        IList<nhibernateCor.Domain.danhmuc_tempbaocao> GetAll_danhmuc_tempbaocao();
        bool InsertDB(List<danhmuc_tempbaocao> list);
    }
}
