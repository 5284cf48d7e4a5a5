// Stand-in for SD.Text.BaoCaoV2Utils, the vendor's report-template helper: it keeps, per user
// code, declaration, form kind and session, whether the template label is shown.
using System.Collections.Generic;

namespace SD.Text
{
    public static class BaoCaoV2Utils
    {
        private static readonly Dictionary<string, bool> VisibleLabels = new Dictionary<string, bool>();

        public static void SetVisibleLabel(string personalCode, string maHs, int lh, bool visible, string session)
        {
            lock (VisibleLabels)
                VisibleLabels[string.Join("|", personalCode, maHs, lh, session)] = visible;
        }
    }
}
