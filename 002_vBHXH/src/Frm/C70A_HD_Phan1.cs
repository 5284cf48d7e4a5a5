/*
 * Plugs the part-1 detail service into the grid base: it loads the period's rows by idRef, and
 * saves the kept and deleted rows in one AddUpdateDelete call.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>C70A-HD part 1 (sickness benefit claims) (Decision 959): the rows of hs_C70A_HD_P1_959_dt for the period.</summary>
    public class C70A_HD_Phan1 : EntityGridControl<hs_C70A_HD_P1_959_dt>
    {
        private readonly Ihs_C70A_HD_P1_959_dtService _dtSrv;

        public C70A_HD_Phan1()
        {
            _dtSrv = IoC.Resolve<Ihs_C70A_HD_P1_959_dtService>();
        }

        protected override IEnumerable<hs_C70A_HD_P1_959_dt> LoadRows(int idRef)
        {
            return _dtSrv.GetAll_hs_C70A_HD_P1_959_dt_ByIDRef(idRef);
        }

        protected override bool SaveRows(int idRef, List<hs_C70A_HD_P1_959_dt> rows, List<hs_C70A_HD_P1_959_dt> deleted)
        {
            // Every kept row, new or old, is stamped with the period so that inserted rows belong
            // to it.
            rows.ForEach(r => r.IdRef = idRef);
            // Only deleted rows with ID above 0 exist in storage, so only their IDs are sent. Rows
            // added and removed before saving are dropped.
            return _dtSrv.AddUpdateDelete(rows, deleted.Where(r => r.ID > 0).Select(r => r.ID));
        }
    }
}
