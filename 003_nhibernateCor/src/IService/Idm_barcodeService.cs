/*
 * Service contract for dm_barcode that adds a single parameterless Get_All.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_barcodeService : IBaseService<dm_barcode, int>
    {
        IList<dm_barcode> Get_All();
    }
}
