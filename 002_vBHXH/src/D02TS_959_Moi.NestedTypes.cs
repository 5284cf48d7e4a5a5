/*
 * Defines the row codes for an increase/decrease grid, the event data passed out when a row
 * changes, and checks that decide from a row's STT code whether its cells may be edited or
 * recoloured. In each code the hundreds digit picks the increase (1xx) or decrease (2xx) block,
 * the tens digit picks a section within it, and a units digit of 1 marks an employee data row. All
 * three checks accept the same eight codes, 111, 121, 131, 141, 211, 221, 231 and 241. The
 * object-based checks first read the STT value from a grid row or data row and then apply that
 * same test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using nhibernateCor.Domain;
using vBHXH.Utils;
using sdenum;
using qualaza;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        #region Enum

        /// <summary>
        /// Danh sách loại tăng, giảm được liệt kê sẵn.
        /// </summary>
        /// 1xx: Tăng tràng
        /// 2xx: Giảm tràng
        public enum D02TS959Enum
        {
            /// <summary>
            /// The x00 codes head a block, and x10 to x40 head its sections. The matching x11 to
            /// x41 codes are the data rows under each heading.
            /// </summary>
            TangTieuDe = 100,
            TangTieuDeLaoDong = 110,
            TangLaoDong = 111,
            TangTieuDeMucDong = 120,
            TangLaoDongMucDong = 121,
            TangTieuDeBHYT = 130,
            TangLaoDongBHYT = 131,
            TangTieuDeBHTN = 140,
            TangLaoDongBHTN = 141,
            /// <summary>
            /// The x99 codes sort after every other code in their block.
            /// </summary>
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
        }
        #endregion

        #region Delegate

        /// <summary>
        /// Delegate sử dụng nhận giữ liệu liên quan và từ TK01_D02 và Quyet Toan
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);

        #endregion Delegate

        #region Eventargs

        /// <summary>
        /// Định nghĩa  các thông số dữ liệu khi truyền ra bên ngoài
        /// </summary>
        public class DataChangeEventArgs : EventArgs
        {
            /// <summary>
            /// Both maps are filled in the constructor, so each new instance starts with them set
            /// and a receiver can read them without null checks.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> dicMap_TK01_D02;
            public System.Collections.Generic.Dictionary<string, string> dicMap_BBTraThe_D02;
            public DataChangeEventArgs()
            {
                // The maps are taken from the mapping fields of the two utility classes at the
                // moment the instance is constructed.
                dicMap_TK01_D02 = vBHXH.Utils.Mapping_D02_TK01_959.mapping;
                dicMap_BBTraThe_D02 = vBHXH.Utils.Mapping_D02_BBTraThe_959.mapping;
            }
            /// <summary>
            /// These fields keep their default values, Guid.Empty, null and the enum's zero value,
            /// until the caller sets the matching properties.
            /// </summary>
            Guid idTK01_D02;
            Guid idBBTraThe_D02;
            Infragistics.Win.UltraWinGrid.UltraGridRow _ultraGridRow;
            sdenum.TrangThai _trangthai;

            #region Method
            public Guid IDTK01_D02
            {
                get { return idTK01_D02; }
                set { idTK01_D02 = value; }
            }
            public Guid IDBBTraThe_D02
            {
                get { return idBBTraThe_D02; }
                set { idBBTraThe_D02 = value; }
            }
            public Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow
            {
                get { return _ultraGridRow; }
                set { _ultraGridRow = value; }
            }
            public sdenum.TrangThai trangthai
            {
                get { return _trangthai; }
                set { _trangthai = value; }
            }
            #endregion
        }
        #endregion Eventargs

        #region"Function Helper"
        /// <summary>
        /// Ktra dữ liệu trước khi lưu
        /// </summary>
        public static class CheckEnumD02TS959
        {
            /// <summary>
            /// Function IsColumnEditColor. Kiểm tra có phải là row cell được sửa màu
            /// </summary>
            /// <param name="objectRow">dong tiêu đề</param>
            /// <returns>True </returns>
            public static bool IsColumnEditColor(object objectRow)
            {
                // The argument must be an UltraGridRow. Otherwise row is null and reading Cells
                // throws.
                var row = objectRow as UltraGridRow;
                // The STT cell must hold a value that unboxes to D02TS959Enum. For example, a
                // boxed 131 becomes TangLaoDongBHYT.
                D02TS959Enum value = (D02TS959Enum)row.Cells["STT"].Value;
                // Returns true only for codes whose units digit is 1. Headings such as 130 and
                // totals such as 199 get false.
                switch (value)
                {
                    case D02TS959Enum.GiamLaoDong:
                        return true;
                    case D02TS959Enum.TangLaoDong:
                        return true;
                    case D02TS959Enum.GiamLaoDongMucDong:
                        return true;
                    case D02TS959Enum.TangLaoDongMucDong:
                        return true;
                    case D02TS959Enum.GiamLaoDongBHTN:
                        return true;
                    case D02TS959Enum.TangLaoDongBHTN:
                        return true;
                    case D02TS959Enum.GiamLaoDongBHYT:
                        return true;
                    case D02TS959Enum.TangLaoDongBHYT:
                        return true;
                    default:
                        return false;
                }
            }
            /// <summary>
            /// Function IsColumnEdit. Can edit neu khac dong tieu de
            /// </summary>
            /// <param name="objectRow">dong tiêu đề</param>
            /// <returns>True </returns>
            public static bool IsColumnEdit(object objectRow)
            {
                // TangTieuDe is the fallback, so a row with an empty STT, or an argument that is
                // neither a DataRow nor an UltraGridRow, ends up as a heading and returns false.
                D02TS959Enum dsTsEnum = D02TS959Enum.TangTieuDe;
                var row = objectRow as UltraGridRow;
                var dataRow = objectRow as DataRow;

                // The DataRow path is tried first. DBNull.ToString() gives an empty string, so a
                // DBNull STT falls through to the next branch or the fallback instead of failing
                // the cast.
                if (dataRow != null && !string.IsNullOrEmpty(dataRow["STT"].ToString()))
                    dsTsEnum = (D02TS959Enum)dataRow["STT"];
                else if (row != null && !string.IsNullOrEmpty(row.Cells["STT"].Value.ToString()))
                    dsTsEnum = (D02TS959Enum)row.Cells["STT"].Value;
                // Worked through the code, STT 221 gives GiamLaoDongMucDong and true, while 220
                // gives GiamTieuDeMucDong and false.
                switch (dsTsEnum)
                {
                    case D02TS959Enum.GiamLaoDong: return true;
                    case D02TS959Enum.TangLaoDong: return true;
                    case D02TS959Enum.GiamLaoDongMucDong: return true;
                    case D02TS959Enum.TangLaoDongMucDong: return true;
                    case D02TS959Enum.GiamLaoDongBHTN: return true;
                    case D02TS959Enum.TangLaoDongBHTN: return true;
                    case D02TS959Enum.GiamLaoDongBHYT: return true;
                    case D02TS959Enum.TangLaoDongBHYT: return true;
                    default:
                        return false;
                }
            }
            /// <summary>
            /// Function IsColumnEdit. Can edit neu khac dong tieu de
            /// </summary>
            /// <param name="stt">dong tiêu đề</param>
            /// <returns>True </returns>
            public static bool IsColumnEdit(D02TS959Enum stt)
            {
                // Applies the same rule to a code the caller already has, with no row lookup. For
                // example, 241 returns true, and 240 and 299 return false.
                switch (stt)
                {
                    case D02TS959Enum.GiamLaoDong: return true;

                    case D02TS959Enum.TangLaoDong: return true;

                    case D02TS959Enum.GiamLaoDongMucDong: return true;

                    case D02TS959Enum.TangLaoDongMucDong: return true;

                    case D02TS959Enum.GiamLaoDongBHTN: return true;

                    case D02TS959Enum.TangLaoDongBHTN: return true;

                    case D02TS959Enum.GiamLaoDongBHYT: return true;

                    case D02TS959Enum.TangLaoDongBHYT: return true;
                    default:
                        return false;
                }
            }
        }
        #endregion
    }
}
