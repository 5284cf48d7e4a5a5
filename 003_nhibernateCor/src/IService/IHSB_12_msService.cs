/*
 * Service contract for HSB_12_ms, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface IHSB_12_msService : IBaseService<HSB_12_ms, int>
    {
        /// <summary>
        /// Despite its name, this returns one HSB_12_ms; GetAll_ByIDRef below returns the list.
        /// </summary>
        HSB_12_ms GetAll_Hsb12_ByIdRef(int IdRef);
        bool AddOrUpdate(HSB_12_ms hs);
        bool DeleteAll(int idRef);
        IList<HSB_12_ms> GetAll_ByIDRef(int idref);
    }
}
