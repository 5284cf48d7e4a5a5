using nhibernateCor.Domain;

namespace vBHXH
{
    public partial class D02TS_TK01_595
    {
        // Copies a declaration row onto a staff record, as D02TS_595 does.
        private void Map_HSNS_D02(ns_hosonhansu ns, hs_D02TS_595_dt d02, params string[] igroneNSProperties)
        {
            D02TS_595.Map_HSNS_D02(ns, d02, igroneNSProperties);
        }
    }
}
