/*
 * Edits the hsg_02A_dt rows under one parent id, loading them by that id and, on save, stamping
 * each row with it, deleting the removed rows and adding or updating the rest.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl.HSG
{
    /// <summary>HSG 02a: the list of workers whose paper books are handed in (hsg_02A_dt).</summary>
    public class HSG_02a : EntityGridControl<hsg_02A_dt>
    {
        private readonly Ihsg_02A_dtService _hsg02ADtSrv;

        public HSG_02a()
        {
            _hsg02ADtSrv = IoC.Resolve<Ihsg_02A_dtService>();
        }

        protected override IEnumerable<hsg_02A_dt> LoadRows(int idRef)
        {
            return _hsg02ADtSrv.GetAllByIdref(idRef);
        }

        protected override bool SaveRows(int idRef, List<hsg_02A_dt> rows, List<hsg_02A_dt> deleted)
        {
            rows.ForEach(r => r.IdRef = idRef);
            // Only removed rows with Id > 0 exist in the database, and && skips AddOrUpdate and
            // returns false when that delete fails.
            return _hsg02ADtSrv.Delete(deleted.Where(r => r.Id > 0).Select(r => r.Id)) && _hsg02ADtSrv.AddOrUpdate(rows);
        }
    }
}
