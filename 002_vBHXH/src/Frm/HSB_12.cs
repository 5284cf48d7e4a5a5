using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>12-HSB of the pension claim: the rows of HSB_12_dt whose ID_HSB12 is the period.</summary>
    public class HSB_12 : EntityGridControl<HSB_12_dt>
    {
        private readonly IHSB_12_dtService _hsb12DtSrv;

        public new string Dot { get; set; }

        public new string Thang { get; set; }

        public new string Nam { get; set; }

        public HSB_12(bool isSupportHSNS = false)
        {
            _hsb12DtSrv = IoC.Resolve<IHSB_12_dtService>();
        }

        protected override IEnumerable<HSB_12_dt> LoadRows(int idRef)
        {
            return _hsb12DtSrv.GetAll_Hsb12_ByIdRef(idRef);
        }

        protected override bool SaveRows(int idRef, List<HSB_12_dt> rows, List<HSB_12_dt> deleted)
        {
            rows.ForEach(r => r.ID_HSB12 = idRef.ToString());
            return _hsb12DtSrv.SaveDetail(rows, deleted.Where(r => r.ID > 0).Select(r => r.ID));
        }
    }
}
