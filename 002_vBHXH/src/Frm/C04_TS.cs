/*
 * Plugs the hs_C04TS service into the single-record form base: it loads the period's record by
 * idRef, inserts or updates it on save, and deletes it by ID.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>C04-TS: the insurance contract between the two parties, one record per period (hs_C04TS).</summary>
    public class C04_TS : EntityFormControl<hs_C04TS>
    {
        private readonly Ihs_C04TSService _hsC04TsSrv;

        public C04_TS()
        {
            _hsC04TsSrv = IoC.Resolve<Ihs_C04TSService>();
        }

        protected override hs_C04TS LoadRecord(int idRef)
        {
            return _hsC04TsSrv.Load_Hopdong_Bh(idRef);
        }

        protected override void SaveRecord(int idRef, hs_C04TS record)
        {
            record.IdRef = idRef;
            // An ID above 0 marks a record that is already stored. A new record with ID 0 is
            // added, already stamped with the period by the line above.
            if (record.ID > 0) _hsC04TsSrv.Update_HopDong_BaoHiem(record);
            else _hsC04TsSrv.Add_HopDong_BaoHiem(record);
        }

        protected override void DeleteRecord(hs_C04TS record)
        {
            _hsC04TsSrv.Xoa_HopDong_BaoHiem(record.ID);
        }
    }
}
