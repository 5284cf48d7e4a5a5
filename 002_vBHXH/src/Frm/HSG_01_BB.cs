using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl.HSG
{
    /// <summary>HSG 01-BB: the hand-over record of the paper dossier, one record per period (hsg_01_BB).</summary>
    public class HSG_01_BB : EntityFormControl<hsg_01_BB>
    {
        private readonly Ihsg_01_BBService _hsg01BbSrv;

        public HSG_01_BB()
        {
            _hsg01BbSrv = IoC.Resolve<Ihsg_01_BBService>();
        }

        protected override hsg_01_BB LoadRecord(int idRef)
        {
            return _hsg01BbSrv.GetByIdRef(idRef);
        }

        protected override void SaveRecord(int idRef, hsg_01_BB record)
        {
            record.IdRef = idRef;
            if (record.Id > 0) _hsg01BbSrv.Update(record);
            else _hsg01BbSrv.Save(record);
        }

        /// <summary>160's F5 stores the record when this is true: the loaded record, whatever is typed in it.</summary>
        public override bool ValidateData()
        {
            return Record != null;
        }

        protected override void DeleteRecord(hsg_01_BB record)
        {
            _hsg01BbSrv.DeleteByIdRef(record.IdRef);
        }
    }
}
