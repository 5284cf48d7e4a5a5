/*
 * Declares operations on hs_D07TS_595 rows: listing all or by idref, and single add and update.
 * AddUpdateDelete takes both rows to save and ids to delete in one call. Deletes work by string
 * id, ma, idref or a list of ids.
 */
using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D07TS_595Service : IBaseService<hs_D07TS_595, int>
    {
        IList<hs_D07TS_595> GetAll_hs_d07tsdt();

        IList<hs_D07TS_595> GetAll_hs_D07TS_595_ByIDRef(int idref);
        void Update_hs_d07tsdt(hs_D07TS_595 hs);
        void Add_hs_d07tsdt(hs_D07TS_595 hs);

        bool AddUpdateDelete(IEnumerable<hs_D07TS_595> list, IEnumerable<int> listId);

        int DeleteById(string id);
        bool DeleteByMa(string ma);
        int DeleteByIdRef(int idref);


        bool Delete_hs_D07TS_595(IEnumerable<int> listID);
    }
}
