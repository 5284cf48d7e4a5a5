/*
 * Declares the types the DK05_TS_959 control uses for its data-change event: a handler delegate,
 * an event-argument class that carries a field-name mapping, and an enum of fixed numeric codes.
 */
using static vBHXH.D02TS_959_Moi;
namespace vBHXH.FrmUserControl
{
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Misc;

    using Utils;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using vBHXH.Base;

    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handler shape for subscribers; the second argument is the DataChangeEventArgs carrying
        /// the mapping, not a bare EventArgs.
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);

        /// <summary>
        /// Sent with the DK05 row changed: the field mapping the receiving form uses to carry the row's values over.
        /// </summary>
        public class DataChangeEventArgs : System.EventArgs
        {
            /// <summary>
            /// Each new instance reads Mapping_DK05_TK01.mapping when it is constructed; the field
            /// is public and writable, so a sender can swap in another dictionary.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> dicMap_DK05_TK01 = vBHXH.Utils.Mapping_DK05_TK01.mapping;
        }

        /// <summary>
        /// Values are explicit, so adding a member shifts no others. They form a block from 100 to
        /// 199 and a block from 200 to 299, then 300; inside each block, codes after the first come
        /// in pairs ending in 0 and 1, such as 110 and 111.
        /// </summary>
        public enum DK05TSEnum
        {
            TangTieuDe = 100,
            TangTieuDeLaoDong = 110,
            TangLaoDong = 111,
            TangTieuDeMucDong = 120,
            TangLaoDongMucDong = 121,
            TangTieuDeBHYT = 130,
            TangLaoDongBHYT = 131,
            TangTieuDeBHTN = 140,
            TangLaoDongBHTN = 141,
            CongTang = 199,
            GiamTieuDe = 200,
            GiamTieuDeLaoDong = 210,
            GiamLaoDong = 211,
            GiamTieuDeMucDong = 220,
            GiamLaoDongMucDong = 221,
            GiamTieuDeBHYT = 230,
            GiamLaoDongBHYT = 231,
            GiamTieuDeBHTN = 240,
            GiamLaoDongBHTN = 241,
            CongGiam = 299,
            Cong = 300
        }
    }
}
