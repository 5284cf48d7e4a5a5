/*
 * Service contract for danhmuc_tinhtrangHN, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_tinhtrangHNService : IBaseService<danhmuc_tinhtrangHN, int>
    {
        IList<danhmuc_tinhtrangHN> Get_All();
        /// <summary>
        /// Add, Update and Delete each work on a sequence and return a bool.
        /// </summary>
        bool Add(IEnumerable<danhmuc_tinhtrangHN> list);
        bool Update(IEnumerable<danhmuc_tinhtrangHN> list);
        bool Delete(IEnumerable<int> listId);
        /// <summary>
        /// Takes no argument, unlike the DeleteAll members of other contracts here that take a
        /// reference id.
        /// </summary>
        bool DeleteAll();
    }
}
