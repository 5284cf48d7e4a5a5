/*
 * Service contract for dangky_dichvu: Get_All, DeleteID by an int, and a void Update.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idangky_dichvuService : IBaseService<dangky_dichvu, int>
    {
        IList<dangky_dichvu> Get_All();
        void DeleteID(int ID);
        void Update(dangky_dichvu dangkyDichvu);
    }
}
