using nhibernateCor.Domain;

namespace vBHXH
{
    public partial class D02TS_959_Moi
    {
        // Copies a declaration row onto a staff record, as the sibling screen D02TS_959Moi does.
        private void Map_HSNS_D02(ns_hosonhansu ns, hs_D02TS_959_dt d02, params string[] igroneNSProperties)
        {
            D02TS_959Moi.Map_HSNS_D02(ns, d02, igroneNSProperties);
        }
    }
}
