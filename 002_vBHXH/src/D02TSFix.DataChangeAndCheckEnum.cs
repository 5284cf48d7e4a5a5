using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;
using System.Data;
using System.Drawing.Printing;
using vBHXH.Base;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    {
        
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);

        /// <summary>
        /// Sent with the D02-TS row changed: the field mapping the receiving form uses to carry the row's values over.
        /// </summary>
        public class DataChangeEventArgs : System.EventArgs
        {
            public System.Collections.Generic.Dictionary<string, string> dicMap_TK01_D02 = vBHXH.Utils.Mapping_D02_TK01.mapping;
        }
    }

    /// <summary>
    /// Decides which report row types are labour increases or decreases that need extra input.
    /// </summary>
    public static class CheckEnumD02TS
    {
        #region ---check row tăng tiêu đề, giảm lao động bắt buộ nhập---

        /// <summary>
        /// check nếu có dòng bắt buộc phải nhâp thì return true; 
        /// </summary>
        public static bool IsColumnEdit(object objectRow)
        {
            //mặc định là tang tiêu đề
            var stt = D02TSEnum.TangTieuDe;
            // Anything that is neither a DataRow nor an UltraGridRow, null included, keeps the
            // default and yields false.
            var ultrRowRow = objectRow as UltraGridRow;
            var dataRow = objectRow as DataRow;

            // The DataRow is checked first. An empty or DBNull LoaiDong keeps the default, so the
            // row yields false.
            if (dataRow != null && !string.IsNullOrEmpty(dataRow["LoaiDong"].ToString()))
            {
                // The stored value must box the enum or its underlying type, or the cast throws.
                stt = (D02TSEnum)dataRow["LoaiDong"];
            }
            else if (ultrRowRow != null && !string.IsNullOrEmpty(ultrRowRow.Cells["LoaiDong"].Value.ToString()))
            {
                stt = (D02TSEnum)ultrRowRow.Cells["LoaiDong"].Value;
            }

            bool isColumnEdit = false;
            // Only the eight labour types below return true. The default TangTieuDe returns false.
            switch (stt)
            {
                case D02TSEnum.GiamLaoDong:
                case D02TSEnum.TangLaoDong:
                case D02TSEnum.GiamLaoDongMucDong:
                case D02TSEnum.TangLaoDongMucDong:
                case D02TSEnum.GiamLaoDongBHTN:
                case D02TSEnum.TangLaoDongBHTN:
                case D02TSEnum.GiamLaoDongBHYT:
                case D02TSEnum.TangLaoDongBHYT:
                    isColumnEdit = true;
                    break;
            }

            if (isColumnEdit)
                return true;

            return false;
        }

        /// <summary>0 for a staff row kind (the rows a new declaration takes over), 1 for a heading or total.</summary>
        public static int CheckAdd(this D02TSEnum stt)
        {
            return IsColumnEdit(stt) ? 0 : 1;
        }

        /// <summary>
        /// check nếu có dòng bắt buộc phải nhâp thì return true; 
        /// </summary>
        public static bool IsColumnEdit(D02TSEnum stt)
        {
            bool isColumnEdit = false;
            // Keep this list the same as in the row overload.
            switch (stt)
            {
                case D02TSEnum.GiamLaoDong:
                case D02TSEnum.TangLaoDong:
                case D02TSEnum.GiamLaoDongMucDong:
                case D02TSEnum.TangLaoDongMucDong:
                case D02TSEnum.GiamLaoDongBHTN:
                case D02TSEnum.TangLaoDongBHTN:
                case D02TSEnum.GiamLaoDongBHYT:
                case D02TSEnum.TangLaoDongBHYT:
                    isColumnEdit = true;
                    break;
            }

            if (isColumnEdit)
                return true;

            return false;
        }

        #endregion


    }
}
