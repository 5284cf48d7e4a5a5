/*
 * Small helper classes carry values for predicates and actions over data rows, Excel sheet rows
 * and NHibernate department and record objects. Each class pairs caller-set fields with one method
 * that reads them, so the fields must be assigned before that method runs. The row tests compare
 * an enum column, whose name is read from the module's string metadata, against a stored value.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
//
using OfficeOpenXml;
using Infragistics.Win.UltraWinGrid;
//
using vBHXH.Base;
using qualaza;
using sdenum;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateHlp;
using NHibernate;
using NHibernate.Criterion;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        private sealed partial class RowKindContext
        {
            /// <summary>
            /// Reads the same column twice: the first read only checks that its text is non-empty,
            /// and the second must equal dsTsEnum.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatchingRow(DataRow c) => !string.IsNullOrEmpty(DataRowExtensions.Field<D02TS595Enum>(c, new StackTrace().GetFrame(0).GetMethod().DeclaringType.Module.ResolveString(33554931 + 284)).ToString()) && DataRowExtensions.Field<D02TS595Enum>(c, new StackTrace().GetFrame(0).GetMethod().DeclaringType.Module.ResolveString(33554931 + 284)) == dsTsEnum;

            /// <summary>
            /// Same test as IsMatchingRow, kept as a separate method for the Excel path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatchingRowExcel(DataRow c) => !string.IsNullOrEmpty(DataRowExtensions.Field<D02TS595Enum>(c, new StackTrace().GetFrame(0).GetMethod().DeclaringType.Module.ResolveString(33554931 + 284)).ToString()) && DataRowExtensions.Field<D02TS595Enum>(c, new StackTrace().GetFrame(0).GetMethod().DeclaringType.Module.ResolveString(33554931 + 284)) == dsTsEnum;
        }

        /// <summary>
        /// Links the enum value being sought in Excel to the RowKindContext whose excelSheet table
        /// is read.
        /// </summary>
        private sealed class ExcelEnumContext
        {
            public D02TS595Enum d02TsEnumExcel;
            public D02TS_595.RowKindContext enumContext;
        }

        private sealed class ExcelRowContext
        {
            /// <summary>
            /// Index into excelSheet.dtExcel.Rows; it must be in range or the row lookup throws.
            /// </summary>
            public int j;
            public D02TS_595.ExcelEnumContext excelContext;

            /// <summary>
            /// The empty check runs before the cast, so an empty cell returns false instead of
            /// being cast. Example: for a pair (X, Y) where X equals d02TsEnumExcel, the result is
            /// true when row j holds Y.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMappedPair(KeyValuePair<D02TS595Enum, D02TS595Enum> c) => c.Key == excelContext.d02TsEnumExcel && !string.IsNullOrEmpty(excelContext.enumContext.excelSheet.dtExcel.Rows[j][new StackTrace().GetFrame(0).GetMethod().DeclaringType.Module.ResolveString(33554931 + 284)].ToString()) && c.Value == (D02TS595Enum)excelContext.enumContext.excelSheet.dtExcel.Rows[j][new StackTrace().GetFrame(0).GetMethod().DeclaringType.Module.ResolveString(33554931 + 284)];
        }

        private sealed class HoSoMaFilter
        {
            public object ma;

            /// <summary>
            /// ma must be non-null, since ToString is called on it for every record tested.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesMa(nhibernateCor.Domain.ns_hosonhansu c) => c.Ma == ma.ToString();
        }

        private sealed class PhongBanCollector
        {
            public Dictionary<string, nhibernateCor.Domain.ns_phongban> d_dsPhongBan;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AddPhongBan(nhibernateCor.Domain.ns_phongban pb)
            {
                // Dictionary.Add throws on a duplicate or null Ten.
                d_dsPhongBan.Add(pb.Ten, pb);
            }
        }

        private sealed class ParentPhongBanFilter
        {
            public string MaPBCha;

            /// <summary>
            /// Uses string equality, so a null MaPBCha matches departments that have no parent
            /// code.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool HasParent(nhibernateCor.Domain.ns_phongban c) => c.MaPBCha == MaPBCha;
        }
    }
}
