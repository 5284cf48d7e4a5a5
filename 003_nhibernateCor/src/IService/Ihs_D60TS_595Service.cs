/*
 * Declares operations on hs_D60TS_595 rows: listing by idref, void single-row Add and Update, and
 * deletes by string id, by ma, by idref or by a list of ids.
 */
using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D60TS_595Service : IBaseService<hs_D60TS_595, int>
    {
        IList<hs_D60TS_595> GetAll_ByIDRef(int idref);
        
        void Update(hs_D60TS_595 hs);
        void Add(hs_D60TS_595 hs);

        int DeleteById(string id);
        bool DeleteByMa(string ma);
        int DeleteByIdRef(int idref);


        bool Delete(IEnumerable<int> listID);
    }
}
