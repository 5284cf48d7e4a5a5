/*
 * Reads every dm_barcode row through a short-lived NHibernate session, on top of the operations
 * inherited from the generic int-keyed BaseService.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class dm_barcodeService : BaseService<dm_barcode, int>, Idm_barcodeService
    {
        public dm_barcodeService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {  }
        ISession mySession;
        public IList<dm_barcode> Get_All()
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_barcode j")
                    .List<dm_barcode>();
                // ToList copies the rows into a fresh List before the finally block disposes the
                // session that loaded them.
                return results.ToList();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
    }
}
