using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// D01b-TS: the unit's written request (addressee, unit, tax code, address, content, reason,
    /// attached papers) filed with a declaration. One record per period and kind (the constructor's
    /// loai, as the host screens pass it), in hs_D01bTS_ms.
    /// </summary>
    public class D01b_TS : EntityFormControl<hs_D01bTS_ms>
    {
        private readonly Ihs_D01bTS_msService _hsD01bTsMsSrv;
        private readonly string _loai;

        public D01b_TS(string loai)
        {
            _loai = loai;
            _hsD01bTsMsSrv = IoC.Resolve<Ihs_D01bTS_msService>();
        }

        protected override hs_D01bTS_ms LoadRecord(int idRef)
        {
            return _hsD01bTsMsSrv.Load_ThongTinHoSo(idRef, _loai);
        }

        protected override void SaveRecord(int idRef, hs_D01bTS_ms record)
        {
            record.IdRef = idRef;
            record.Loai = _loai;
            if (record.ID > 0) _hsD01bTsMsSrv.UpDate_ThongTinHoSo(record);
            else _hsD01bTsMsSrv.Add_ThongTinHoSo(record);
        }

        protected override void DeleteRecord(hs_D01bTS_ms record)
        {
            _hsD01bTsMsSrv.Xoa_ThongTinHoSo(record.ID);
        }
    }
}
