/*
 * Service contract for hs_KhongCapThe_959_ms records with an int key: add, update, per-Idref list,
 * lookup by string idRef and deletes by Idref.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_KhongCapThe_959_msService : nhibernateDa.IBaseService<hs_KhongCapThe_959_ms, int>
    {
        void Add_KhongCapThe(hs_KhongCapThe_959_ms hs);

        void Update_KhongCapThe(hs_KhongCapThe_959_ms hs);

        IList<hs_KhongCapThe_959_ms> GetAll_KhongCapThe_ByIDRef(int Idref);

        void Delete_KhongCapThe(int Idref);

        hs_KhongCapThe_959_ms Get(string idRef);

        /// <summary>
        /// Unlike Update_KhongCapThe, returns an entity.
        /// </summary>
        hs_KhongCapThe_959_ms Update(hs_KhongCapThe_959_ms entity);

        bool DeleteAll(int idRef);
    }
}
