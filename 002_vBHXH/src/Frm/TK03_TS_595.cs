using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>TK3-TS (Decision 595): the rows of hs_TK03TS_595_dt for the period.</summary>
    public class TK03_TS_595 : EntityGridControl<hs_TK03TS_595_dt>
    {
        private readonly Ihs_TK03TS_595_dtService _hsTk03TsSrv;

        /// <summary>Set by the host before the first load of a period.</summary>
        public bool first;

        public TK03_TS_595()
        {
            _hsTk03TsSrv = IoC.Resolve<Ihs_TK03TS_595_dtService>();
        }

        protected override IEnumerable<hs_TK03TS_595_dt> LoadRows(int idRef)
        {
            return _hsTk03TsSrv.GetAllByIdRef(idRef);
        }

        protected override bool SaveRows(int idRef, List<hs_TK03TS_595_dt> rows, List<hs_TK03TS_595_dt> deleted)
        {
            rows.ForEach(r => r.IdRef = idRef);
            return _hsTk03TsSrv.Delete(deleted.Where(r => r.ID > 0).Select(r => r.ID)) && _hsTk03TsSrv.AddOrUpdate(rows);
        }
    }
}
