/*
 * Service contract for ThanhVien_595, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IThanhVien_595Service : IBaseService<ThanhVien_595, int>
    {
        /// <summary>
        /// There are two list reads: this one takes an int IdRef, and the next takes the string
        /// id_tk01.
        /// </summary>
        List<ThanhVien_595> GetListByIdRef(int IdRef);
        List<ThanhVien_595> GetListByID(string id_tk01);

        void DeleteAll(int idref);
        /// <summary>
        /// Takes the entities and a separate sequence of int ids in one call and answers with a
        /// bool.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<ThanhVien_595> list, IEnumerable<int> listId);
        void DeleteById(int Id);
    }
}
