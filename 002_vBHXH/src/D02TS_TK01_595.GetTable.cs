/*
 * Builds the column layout of an empty DataTable for the D02TS_TK01_595 grid and returns it;
 * GetTable overrides the FunctionControlHasGrid member and adds no rows. Each column name comes
 * from _mapName.NameProperty applied to a property of hs_D02TS_595_dt, except four columns added
 * under fixed strings. Visible columns get a caption made of a per-column prefix, a running number
 * and one shared suffix, and the number advances only when a caption is set. Many columns are also
 * passed to Map_Property with an expression over an ns_hosonhansu getter, or to Map_Property_Luong
 * with one over ns_hosonhansu_Luong, together with this control's Map_Column delegate.
 */
using nhibernateCor.Domain;
using Infragistics.Excel;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using NHibernate.Linq;
using qualaza;
using sdenum;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using vBHXH;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
namespace vBHXH
{
	public partial class D02TS_TK01_595 : FunctionControlHasGrid
	{
		/// <summary>
		/// NoInlining keeps the JIT from inlining this method into its callers, so it always runs
		/// in its own stack frame. The attribute has no effect on the table that is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DataTable GetTable()
		{
			// A new table is created on every call, so two results never share column objects, and
			// nothing here reads or changes an earlier table.
			DataTable dataTable = new DataTable();
			// num counts captioned columns. It starts at 0, so the first caption carries 1.
			// Columns without a caption leave it untouched, which keeps the numbers in captions
			// consecutive, running from 1 to 63 by the end of the method.
			int num = 0;
			// The leading int column is named by a fixed string rather than through _mapName and
			// gets no caption or mapping. Wherever its caption is read it shows the column name,
			// because DataColumn.Caption falls back to ColumnName when it is unset.
			DataColumn dataColumn = dataTable.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670), typeof(int));
			// With DefaultValue 0, a row added without a value for this column holds 0 rather than
			// DBNull.
			dataColumn.DefaultValue = 0;
			// The string that _mapName.NameProperty returns for the selected hs_D02TS_595_dt
			// property becomes the column name. Columns.Add throws DuplicateNameException if a
			// later call returns a name already in the table, so every property used below must
			// yield a distinct name.
			DataColumn obj = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CT01), typeof(string));
			// num2 is declared once and rewritten before every caption. Its only job is to carry
			// the value just assigned to num into ToString.
			int num2;
			// The nested assignment increments num and copies the new value into num2 in one step.
			// CT01 therefore gets 1, and the next captioned column gets 2.
			num = (num2 = num + 1);
			// Each caption is a column-specific prefix, then the current number, then a suffix
			// that is the same for every captioned column in this method.
			obj.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972772) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj2 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HoTen), typeof(string));
			num = (num2 = num + 1);
			obj2.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972788) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// HoTen is the only column given a validator in this method. AddValidate receives this
			// control's Add_Validate handler and InputType.NotNull, and how the rule is enforced
			// lies in those members.
			obj2.AddValidate(Add_Validate, InputType.NotNull);
			DataColumn dataColumn2 = obj2;
			// Map_Column becomes an Action<string, string> bound to this instance. Every mapped
			// column gets its own delegate, but all of them point at the same method on the same
			// control.
			Action<string, string> mapColumn = Map_Column;
			// The expression tree is assembled by hand: a parameter of type ns_hosonhansu, a
			// property access through a getter found by reflection, and a typed lambda over that
			// parameter. The parameter's name is only a label and does not change which member is
			// read.
			ParameterExpression parameterExpression = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// GetMethod searches public and non-public parameterless instance methods. If
			// get_HovaTen were missing it would return null and Expression.Property would throw
			// ArgumentNullException, so a renamed property on ns_hosonhansu fails as soon as
			// GetTable runs. Expression.Lambda also requires the getter's type to fit the Func's
			// string result.
			dataColumn2.Map_Property(mapColumn, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression, typeof(ns_hosonhansu).GetMethod("get_HovaTen", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression }));
			DataColumn obj3 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaSoBHXH), typeof(string));
			num = (num2 = num + 1);
			obj3.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972816) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn3 = obj3;
			Action<string, string> mapColumn2 = Map_Column;
			ParameterExpression parameterExpression2 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// MaSoBHXH repeats the HovaTen pattern with caption number 3. Each block builds a
			// fresh ParameterExpression rather than sharing one across lambdas.
			dataColumn3.Map_Property(mapColumn2, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression2, typeof(ns_hosonhansu).GetMethod("get_MaSoBHXH", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression2 }));
			DataColumn obj4 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CCNS), typeof(string));
			num = (num2 = num + 1);
			obj4.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972846) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn4 = obj4;
			Action<string, string> mapColumn3 = Map_Column;
			ParameterExpression expression3 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// Here the lambda is typed Func<ns_hosonhansu, int> to match the CCNS getter, although
			// the column itself was added as string. Expression.Lambda compares the getter only
			// with the Func, never with the column.
			dataColumn4.Map_Property(mapColumn3, Expression.Lambda<Func<ns_hosonhansu, int>>(Expression.Property(expression3, typeof(ns_hosonhansu).GetMethod("get_CCNS", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression3 }));
			DataColumn obj5 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NgaySinh), typeof(DateTime));
			num = (num2 = num + 1);
			obj5.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972886) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn5 = obj5;
			Action<string, string> mapColumn4 = Map_Column;
			ParameterExpression parameterExpression3 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// NgaySinh is added as a DateTime column, while its getter expression is typed to
			// return string. The column type and the expression type are declared independently in
			// each block.
			dataColumn5.Map_Property(mapColumn4, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression3, typeof(ns_hosonhansu).GetMethod("get_NgaySinh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression3 }));
			DataColumn obj6 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.GioiTinh), typeof(string));
			num = (num2 = num + 1);
			obj6.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972914) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn6 = obj6;
			Action<string, string> mapColumn5 = Map_Column;
			ParameterExpression expression4 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// GioiTinh is read through an int-typed getter into a string column, and number 6 goes
			// into its caption.
			dataColumn6.Map_Property(mapColumn5, Expression.Lambda<Func<ns_hosonhansu, int>>(Expression.Property(expression4, typeof(ns_hosonhansu).GetMethod("get_GioiTinh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression4 }));
			DataColumn obj7 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CMND), typeof(string));
			num = (num2 = num + 1);
			obj7.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972942) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn7 = obj7;
			Action<string, string> mapColumn6 = Map_Column;
			ParameterExpression parameterExpression4 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// The CMND column is paired with the get_CMT getter, so in this block the column name
			// and the source property name differ.
			dataColumn7.Map_Property(mapColumn6, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression4, typeof(ns_hosonhansu).GetMethod("get_CMT", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression4 }));
			DataColumn obj8 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.ChucVu), typeof(string));
			num = (num2 = num + 1);
			obj8.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973010) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn8 = obj8;
			Action<string, string> mapColumn7 = Map_Column;
			ParameterExpression expression5 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// ChucVu is bound to get_ChucVuNew on ns_hosonhansu and takes number 8.
			dataColumn8.Map_Property(mapColumn7, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression5, typeof(ns_hosonhansu).GetMethod("get_ChucVuNew", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression5 }));
			// CV_PB is a bool column with a caption (9) but no mapping, so anything that fills it
			// does so without Map_Property.
			DataColumn obj9 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CV_PB), typeof(bool));
			num = (num2 = num + 1);
			obj9.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973084) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// With AllowDBNull true and no DefaultValue, a new row leaves this flag as DBNull
			// rather than false. Five bool columns are set up this way, while CheckChuHo,
			// DaCoPhuLuc and the final fixed-name column default to false instead.
			obj9.AllowDBNull = true;
			// TienLuong opens the group bound to ns_hosonhansu_Luong through Map_Property_Luong
			// instead of Map_Property. Eight columns take that route, and every other mapped
			// column reads from ns_hosonhansu.
			DataColumn obj10 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong), typeof(decimal));
			num = (num2 = num + 1);
			obj10.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973136) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn9 = obj10;
			Action<string, string> mapColumn8 = Map_Column;
			ParameterExpression parameterExpression5 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// The get_MucLuong expression is typed to return string, although the column holds
			// decimal.
			dataColumn9.Map_Property_Luong(mapColumn8, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(parameterExpression5, typeof(ns_hosonhansu_Luong).GetMethod("get_MucLuong", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression5 }));
			// HeSoLuong gets a mapping but no caption and no counter step, so PhuCapCV right after
			// it takes 11, directly following TienLuong's 10.
			DataColumn obj11 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HeSoLuong), typeof(decimal));
			DataColumn dataColumn10 = obj11;
			Action<string, string> mapColumn9 = Map_Column;
			ParameterExpression expression6 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn10.Map_Property_Luong(mapColumn9, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression6, typeof(ns_hosonhansu_Luong).GetMethod("get_HSL_CB", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression6 }));
			// PhuCapCV reads get_PC_CV from ns_hosonhansu_Luong and carries number 11.
			DataColumn obj12 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV), typeof(decimal));
			num = (num2 = num + 1);
			obj12.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973176) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn11 = obj12;
			Action<string, string> mapColumn10 = Map_Column;
			ParameterExpression expression7 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn11.Map_Property_Luong(mapColumn10, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression7, typeof(ns_hosonhansu_Luong).GetMethod("get_PC_CV", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression7 }));
			// PhuCapTNVK and PhuCapTNNghe are double columns, unlike the decimal columns around
			// them, and take captions 12 and 13.
			DataColumn obj13 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNVK), typeof(double));
			num = (num2 = num + 1);
			obj13.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973206) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn12 = obj13;
			Action<string, string> mapColumn11 = Map_Column;
			ParameterExpression expression8 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn12.Map_Property_Luong(mapColumn11, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression8, typeof(ns_hosonhansu_Luong).GetMethod("get_PC_TNVK", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression8 }));
			DataColumn obj14 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNNghe), typeof(double));
			num = (num2 = num + 1);
			obj14.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973248) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn13 = obj14;
			Action<string, string> mapColumn12 = Map_Column;
			// This parameter is created with a different name string from the others. Names on a
			// ParameterExpression are labels only, and the lambda binds its body to this exact
			// parameter object, so the get_PC_TNN access works the same way.
			ParameterExpression expression9 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959404));
			dataColumn13.Map_Property_Luong(mapColumn12, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression9, typeof(ns_hosonhansu_Luong).GetMethod("get_PC_TNN", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression9 }));
			DataColumn obj15 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong), typeof(decimal));
			num = (num2 = num + 1);
			obj15.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973296) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn14 = obj15;
			Action<string, string> mapColumn13 = Map_Column;
			ParameterExpression expression10 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn14.Map_Property_Luong(mapColumn13, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression10, typeof(ns_hosonhansu_Luong).GetMethod("get_PC_Luong", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression10 }));
			DataColumn obj16 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung), typeof(decimal));
			num = (num2 = num + 1);
			obj16.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973332) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn15 = obj16;
			Action<string, string> mapColumn14 = Map_Column;
			ParameterExpression expression11 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// PhuCapBoSung reads get_CacKhoanBoSung and ends the run of numbered salary columns at
			// 15.
			dataColumn15.Map_Property_Luong(mapColumn14, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression11, typeof(ns_hosonhansu_Luong).GetMethod("get_CacKhoanBoSung", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression11 }));
			// TuThang and DenThang are plain string columns, not DateTime, with captions 16 and 17
			// and no mapping.
			DataColumn obj17 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TuThang), typeof(string));
			num = (num2 = num + 1);
			obj17.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973376) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj18 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DenThang), typeof(string));
			num = (num2 = num + 1);
			obj18.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973428) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// PA, GhiChu, DaCoSo, MucHuong and NoiLamViec carry captions 18 through 22 but no
			// property mapping; DaCoSo is the only bool among them.
			DataColumn obj19 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PA), typeof(string));
			num = (num2 = num + 1);
			obj19.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973482) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj20 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.GhiChu), typeof(string));
			num = (num2 = num + 1);
			obj20.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973532) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj21 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DaCoSo), typeof(bool));
			num = (num2 = num + 1);
			obj21.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973556) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			obj21.AllowDBNull = true;
			DataColumn obj22 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MucHuong), typeof(string));
			num = (num2 = num + 1);
			obj22.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973582) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj23 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NoiLamViec), typeof(string));
			num = (num2 = num + 1);
			obj23.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973620) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// MaPhongBan is the eighth and last Map_Property_Luong column. It reads get_PhongBan
			// and takes caption 23.
			DataColumn obj24 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaPhongBan), typeof(string));
			num = (num2 = num + 1);
			obj24.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973654) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn16 = obj24;
			Action<string, string> mapColumn15 = Map_Column;
			ParameterExpression expression12 = Expression.Parameter(typeof(ns_hosonhansu_Luong), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn16.Map_Property_Luong(mapColumn15, Expression.Lambda<Func<ns_hosonhansu_Luong, string>>(Expression.Property(expression12, typeof(ns_hosonhansu_Luong).GetMethod("get_PhongBan", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression12 }));
			DataColumn obj25 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungSS), typeof(string));
			num = (num2 = num + 1);
			obj25.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973700) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// MaVungSS, TyleDong and MaVungLTT take 24, 25 and 26; TyleDong is typed double, the
			// other two string.
			DataColumn obj26 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TyleDong), typeof(double));
			num = (num2 = num + 1);
			obj26.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973744) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj27 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungLTT), typeof(string));
			num = (num2 = num + 1);
			obj27.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973778) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// ID_D02 and Loai are added with no caption, mapping or default. The counter stays at
			// 26 across them, so NhomChucVu below receives 27.
			DataColumn obj28 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.ID_D02), typeof(string));
			DataColumn obj29 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.Loai), typeof(string));
			// This second fixed-name column is typed int. Unlike the first one it gets no
			// DefaultValue, so new rows hold DBNull here.
			dataTable.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250), typeof(int));
			DataColumn obj30 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NhomChucVu), typeof(string));
			num = (num2 = num + 1);
			obj30.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973836) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// For TuNgayChucVu the mapping is registered before the caption is set, the reverse of
			// the earlier blocks. The number still comes only from the counter, so it is 28 in
			// either order.
			DataColumn tuNgayChucVuColumn = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TuNgayChucVu), typeof(DateTime));
			DataColumn dataColumn17 = tuNgayChucVuColumn;
			Action<string, string> mapColumn16 = Map_Column;
			ParameterExpression parameterExpression6 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// This DateTime column is paired with a string-typed get_NgayBatDauChucVu expression.
			dataColumn17.Map_Property(mapColumn16, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression6, typeof(ns_hosonhansu).GetMethod("get_NgayBatDauChucVu", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression6 }));
			num = (num2 = num + 1);
			tuNgayChucVuColumn.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973886) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj31 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DenNgayChucVu), typeof(DateTime));
			DataColumn dataColumn18 = obj31;
			Action<string, string> mapColumn17 = Map_Column;
			ParameterExpression expression13 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			// DenNgayChucVu follows the same mapping-then-caption order, reads
			// get_NgayKetThucChucVu and takes 29.
			dataColumn18.Map_Property(mapColumn17, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression13, typeof(ns_hosonhansu).GetMethod("get_NgayKetThucChucVu", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression13 }));
			num = (num2 = num + 1);
			obj31.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(973942) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// LoaiHDLD and the two HDLD date columns take captions 30 to 32 and have no mapping.
			DataColumn obj32 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.LoaiHDLD), typeof(string));
			num = (num2 = num + 1);
			obj32.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974000) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj33 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TuNgayHDLD), typeof(DateTime));
			num = (num2 = num + 1);
			obj33.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974054) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj34 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DenNgayHDLD), typeof(DateTime));
			num = (num2 = num + 1);
			obj34.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974124) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// NganhNgheDocHai is a nullable bool followed by its two DateTime bounds; the three
			// take captions 33 to 35.
			DataColumn obj35 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NganhNgheDocHai), typeof(bool));
			num = (num2 = num + 1);
			obj35.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974196) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			obj35.AllowDBNull = true;
			DataColumn obj36 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TuNgayDocHai), typeof(DateTime));
			num = (num2 = num + 1);
			obj36.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974242) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj37 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DenNgayDocHai), typeof(DateTime));
			num = (num2 = num + 1);
			obj37.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974314) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// MaNV is bound to get_Ma but gets no caption, so NgayChet after it receives 36.
			DataColumn dataColumn19 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaNV), typeof(string));
			DataColumn dataColumn20 = dataColumn19;
			Action<string, string> mapColumn18 = Map_Column;
			ParameterExpression expression14 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn20.Map_Property(mapColumn18, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression14, typeof(ns_hosonhansu).GetMethod("get_Ma", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression14 }));
			// NgayChet, CoGiamChet and TinhLai (36 to 38) are unmapped. Only TinhLai is a bool,
			// and it is left nullable.
			DataColumn obj38 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NgayChet), typeof(DateTime));
			num = (num2 = num + 1);
			obj38.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974388) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj39 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CoGiamChet), typeof(string));
			num = (num2 = num + 1);
			obj39.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974416) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj40 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TinhLai), typeof(bool));
			num = (num2 = num + 1);
			obj40.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974470) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			obj40.AllowDBNull = true;
			// QuocTich reads get_QuocTich and takes 39.
			DataColumn obj41 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.QuocTich), typeof(string));
			num = (num2 = num + 1);
			obj41.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974496) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn21 = obj41;
			Action<string, string> mapColumn19 = Map_Column;
			ParameterExpression parameterExpression7 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn21.Map_Property(mapColumn19, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression7, typeof(ns_hosonhansu).GetMethod("get_QuocTich", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression7 }));
			// The DanToc getter expression is typed int?, so an absent value on the source object
			// can be expressed; the column itself is string and numbered 40.
			DataColumn obj42 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DanToc), typeof(string));
			num = (num2 = num + 1);
			obj42.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974524) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn22 = obj42;
			Action<string, string> mapColumn20 = Map_Column;
			ParameterExpression expression15 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn22.Map_Property(mapColumn20, Expression.Lambda<Func<ns_hosonhansu, int?>>(Expression.Property(expression15, typeof(ns_hosonhansu).GetMethod("get_DanToc", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression15 }));
			// NgayCap_CMND and NoiCap_CMND read get_NgayCap and get_NoiCap and take captions 41
			// and 42.
			DataColumn obj43 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NgayCap_CMND), typeof(DateTime));
			num = (num2 = num + 1);
			obj43.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974548) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn23 = obj43;
			Action<string, string> mapColumn21 = Map_Column;
			ParameterExpression expression16 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn23.Map_Property(mapColumn21, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression16, typeof(ns_hosonhansu).GetMethod("get_NgayCap", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression16 }));
			DataColumn obj44 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NoiCap_CMND), typeof(string));
			num = (num2 = num + 1);
			obj44.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974584) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn24 = obj44;
			Action<string, string> mapColumn22 = Map_Column;
			ParameterExpression expression17 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn24.Map_Property(mapColumn22, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression17, typeof(ns_hosonhansu).GetMethod("get_NoiCap", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression17 }));
			// The columns ending in _KS take their codes from the KhaiSinhTinhThanh,
			// KhaiSinhQuanHuyen and KhaiSinhPhuongXa getters, numbered 43 to 45. DiaChi_KS after
			// them has a caption (46) but no mapping.
			DataColumn obj45 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaTinh_KS), typeof(string));
			num = (num2 = num + 1);
			obj45.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974618) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn25 = obj45;
			Action<string, string> mapColumn23 = Map_Column;
			ParameterExpression expression18 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn25.Map_Property(mapColumn23, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression18, typeof(ns_hosonhansu).GetMethod("get_KhaiSinhTinhThanh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression18 }));
			DataColumn obj46 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaHuyen_KS), typeof(string));
			num = (num2 = num + 1);
			obj46.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974678) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn26 = obj46;
			Action<string, string> mapColumn24 = Map_Column;
			ParameterExpression expression19 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn26.Map_Property(mapColumn24, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression19, typeof(ns_hosonhansu).GetMethod("get_KhaiSinhQuanHuyen", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression19 }));
			DataColumn obj47 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaXa_KS), typeof(string));
			num = (num2 = num + 1);
			obj47.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974730) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn27 = obj47;
			Action<string, string> mapColumn25 = Map_Column;
			ParameterExpression expression20 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn27.Map_Property(mapColumn25, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression20, typeof(ns_hosonhansu).GetMethod("get_KhaiSinhPhuongXa", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression20 }));
			DataColumn obj48 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DiaChi_KS), typeof(string));
			num = (num2 = num + 1);
			obj48.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974780) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// The _NN columns map to the DiaChiTinhThanh, DiaChiQuanHuyen, DiaChiPhuongXa and
			// DiaChi getters with captions 47 through 50. Unlike DiaChi_KS, the address text
			// column DiaChi_NN is mapped here.
			DataColumn obj49 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaTinh_NN), typeof(string));
			num = (num2 = num + 1);
			obj49.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974824) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn28 = obj49;
			Action<string, string> mapColumn26 = Map_Column;
			ParameterExpression expression21 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn28.Map_Property(mapColumn26, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression21, typeof(ns_hosonhansu).GetMethod("get_DiaChiTinhThanh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression21 }));
			DataColumn obj50 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaHuyen_NN), typeof(string));
			num = (num2 = num + 1);
			obj50.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974910) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn29 = obj50;
			Action<string, string> mapColumn27 = Map_Column;
			ParameterExpression expression22 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn29.Map_Property(mapColumn27, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression22, typeof(ns_hosonhansu).GetMethod("get_DiaChiQuanHuyen", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression22 }));
			DataColumn obj51 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaXa_NN), typeof(string));
			num = (num2 = num + 1);
			obj51.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(974998) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn30 = obj51;
			Action<string, string> mapColumn28 = Map_Column;
			ParameterExpression expression23 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn30.Map_Property(mapColumn28, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression23, typeof(ns_hosonhansu).GetMethod("get_DiaChiPhuongXa", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression23 }));
			DataColumn obj52 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DiaChi_NN), typeof(string));
			num = (num2 = num + 1);
			obj52.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975080) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn31 = obj52;
			Action<string, string> mapColumn29 = Map_Column;
			ParameterExpression expression24 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn31.Map_Property(mapColumn29, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression24, typeof(ns_hosonhansu).GetMethod("get_DiaChi", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression24 }));
			// MaTinh_BV and Ma_BV read get_TinhThanhNoiKCB and get_NoiKhamChuaBenh and take
			// captions 51 and 52.
			DataColumn obj53 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaTinh_BV), typeof(string));
			num = (num2 = num + 1);
			obj53.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975126) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn32 = obj53;
			Action<string, string> mapColumn30 = Map_Column;
			ParameterExpression expression25 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn32.Map_Property(mapColumn30, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression25, typeof(ns_hosonhansu).GetMethod("get_TinhThanhNoiKCB", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression25 }));
			DataColumn obj54 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.Ma_BV), typeof(string));
			num = (num2 = num + 1);
			obj54.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975206) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn33 = obj54;
			Action<string, string> mapColumn31 = Map_Column;
			ParameterExpression expression26 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn33.Map_Property(mapColumn31, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression26, typeof(ns_hosonhansu).GetMethod("get_NoiKhamChuaBenh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression26 }));
			// Ten_ChaMe_GiamHo reads get_NguoiGiamHo (53). DienThoai_LH and Email_LH after it read
			// get_DienThoai and get_Email (54 and 55).
			DataColumn obj55 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.Ten_ChaMe_GiamHo), typeof(string));
			num = (num2 = num + 1);
			obj55.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975286) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn34 = obj55;
			Action<string, string> mapColumn32 = Map_Column;
			ParameterExpression expression27 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn34.Map_Property(mapColumn32, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression27, typeof(ns_hosonhansu).GetMethod("get_NguoiGiamHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression27 }));
			DataColumn obj56 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DienThoai_LH), typeof(string));
			num = (num2 = num + 1);
			obj56.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975354) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn35 = obj56;
			Action<string, string> mapColumn33 = Map_Column;
			ParameterExpression expression28 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn35.Map_Property(mapColumn33, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression28, typeof(ns_hosonhansu).GetMethod("get_DienThoai", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression28 }));
			DataColumn obj57 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.Email_LH), typeof(string));
			num = (num2 = num + 1);
			obj57.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975406) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn36 = obj57;
			Action<string, string> mapColumn34 = Map_Column;
			ParameterExpression expression29 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn36.Map_Property(mapColumn34, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression29, typeof(ns_hosonhansu).GetMethod("get_Email", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression29 }));
			// MaHo_GiaDinh is mapped to get_MaSoHoGiaDinh and numbered 56. The similarly named
			// MaSo_HoGiaDinh further down is a separate, unmapped column, and the two names must
			// stay distinct for Columns.Add to accept both.
			DataColumn obj58 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaHo_GiaDinh), typeof(string));
			num = (num2 = num + 1);
			obj58.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975442) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn dataColumn37 = obj58;
			Action<string, string> mapColumn35 = Map_Column;
			ParameterExpression expression30 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn37.Map_Property(mapColumn35, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression30, typeof(ns_hosonhansu).GetMethod("get_MaSoHoGiaDinh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression30 }));
			// MucDong, PhuongThuc, NoiDung_ThayDoi and HoSoKemTheo take 57 to 60, closing the
			// numbered run before the uncaptioned block. MucDong is the only decimal among them.
			DataColumn obj59 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MucDong), typeof(decimal));
			num = (num2 = num + 1);
			obj59.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975486) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj60 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuongThuc), typeof(string));
			num = (num2 = num + 1);
			obj60.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975522) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj61 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.NoiDung_ThayDoi), typeof(string));
			num = (num2 = num + 1);
			obj61.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975564) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			DataColumn obj62 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HoSoKemTheo), typeof(string));
			num = (num2 = num + 1);
			obj62.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975608) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// The next eight columns, HoTen_ChuHo through MaThon, are mapped to ns_hosonhansu
			// getters but none gets a caption. The counter holds at 60 through them, and also
			// through MaSo_HoGiaDinh and DiaChi_HK.
			DataColumn dataColumn38 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HoTen_ChuHo), typeof(string));
			DataColumn dataColumn39 = dataColumn38;
			Action<string, string> mapColumn36 = Map_Column;
			ParameterExpression expression31 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn39.Map_Property(mapColumn36, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression31, typeof(ns_hosonhansu).GetMethod("get_HoTen_ChuHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression31 }));
			// This DienThoai column is separate from DienThoai_LH above: it reads
			// get_SoDienThoai_ChuHo, while DienThoai_LH reads get_DienThoai.
			DataColumn dataColumn40 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DienThoai), typeof(string));
			DataColumn dataColumn41 = dataColumn40;
			Action<string, string> mapColumn37 = Map_Column;
			ParameterExpression expression32 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn41.Map_Property(mapColumn37, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression32, typeof(ns_hosonhansu).GetMethod("get_SoDienThoai_ChuHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression32 }));
			// SoGiayTo and LoaiGiayTo read getters of the same names on ns_hosonhansu.
			DataColumn dataColumn42 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.SoGiayTo), typeof(string));
			DataColumn dataColumn43 = dataColumn42;
			Action<string, string> mapColumn38 = Map_Column;
			ParameterExpression expression33 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn43.Map_Property(mapColumn38, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression33, typeof(ns_hosonhansu).GetMethod("get_SoGiayTo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression33 }));
			DataColumn dataColumn44 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.LoaiGiayTo), typeof(string));
			DataColumn dataColumn45 = dataColumn44;
			Action<string, string> mapColumn39 = Map_Column;
			ParameterExpression expression34 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn45.Map_Property(mapColumn39, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression34, typeof(ns_hosonhansu).GetMethod("get_LoaiGiayTo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression34 }));
			// MaTinh, MaHuyen, MaXa and MaThon read the _ChuHo getters, not the KhaiSinh or DiaChi
			// getters used by the _KS and _NN columns.
			DataColumn dataColumn46 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaTinh), typeof(string));
			DataColumn dataColumn47 = dataColumn46;
			Action<string, string> mapColumn40 = Map_Column;
			ParameterExpression expression35 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn47.Map_Property(mapColumn40, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression35, typeof(ns_hosonhansu).GetMethod("get_MaTinh_ChuHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression35 }));
			DataColumn dataColumn48 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaHuyen), typeof(string));
			DataColumn dataColumn49 = dataColumn48;
			Action<string, string> mapColumn41 = Map_Column;
			ParameterExpression expression36 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn49.Map_Property(mapColumn41, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression36, typeof(ns_hosonhansu).GetMethod("get_MaHuyen_ChuHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression36 }));
			DataColumn dataColumn50 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaXa), typeof(string));
			DataColumn dataColumn51 = dataColumn50;
			Action<string, string> mapColumn42 = Map_Column;
			ParameterExpression expression37 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn51.Map_Property(mapColumn42, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression37, typeof(ns_hosonhansu).GetMethod("get_MaXa_ChuHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression37 }));
			DataColumn dataColumn52 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaThon), typeof(string));
			DataColumn dataColumn53 = dataColumn52;
			Action<string, string> mapColumn43 = Map_Column;
			ParameterExpression expression38 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn53.Map_Property(mapColumn43, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(expression38, typeof(ns_hosonhansu).GetMethod("get_MaThon_ChuHo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { expression38 }));
			// MaSo_HoGiaDinh has neither a caption nor a mapping, so it displays its column name.
			DataColumn obj63 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaSo_HoGiaDinh), typeof(string));
			// DiaChi_HK reads get_HoKen?
			DataColumn diaChiHKColumn = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DiaChi_HK), typeof(string));
			DataColumn dataColumn54 = diaChiHKColumn;
			Action<string, string> mapColumn44 = Map_Column;
			ParameterExpression parameterExpression8 = Expression.Parameter(typeof(ns_hosonhansu), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965314));
			dataColumn54.Map_Property(mapColumn44, Expression.Lambda<Func<ns_hosonhansu, string>>(Expression.Property(parameterExpression8, typeof(ns_hosonhansu).GetMethod("get_HoKhau", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), new ParameterExpression[1] { parameterExpression8 }));
			// CheckChuHo resumes numbering at 61, immediately after HoSoKemTheo's 60.
			DataColumn dataColumn55 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CheckChuHo), typeof(bool));
			num = (num2 = num + 1);
			dataColumn55.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975646) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// With a false default, a new row's CheckChuHo starts as false rather than DBNull.
			dataColumn55.DefaultValue = false;
			// The dataColumn local, which held the leading int column, is reused for a new
			// fixed-name string column. The earlier column stays in the table; only the variable
			// now refers to something else.
			dataColumn = dataTable.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975674), typeof(string));
			DataColumn obj64 = dataColumn;
			// The caption prefix is read into s before the counter moves. The caption still gets
			// 62, the same result the inline form gives.
			string s = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975690);
			num = (num2 = num + 1);
			obj64.Caption = s + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			// XuatTK01 takes 63, the last number used, and is left nullable. A captioned column
			// added after it would get 64.
			DataColumn obj65 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.XuatTK01), typeof(bool));
			num = (num2 = num + 1);
			obj65.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975714) + num2.ToString() + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
			obj65.AllowDBNull = true;
			// DaCoPhuLuc is added with no caption and defaults to false.
			DataColumn obj66 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DaCoPhuLuc), typeof(bool));
			obj66.DefaultValue = false;
			// The last fixed-name column is a bool defaulting to false. Together with DaCoPhuLuc
			// and CheckChuHo, it is one of three bool columns that start as false on a new row.
			DataColumn dataColumn56 = dataTable.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954260), typeof(bool));
			dataColumn56.DefaultValue = false;
			// The returned table holds columns only. Any rows come from the code that receives it
			// and rely on the names, types and defaults set above.
			return dataTable;
		}
	}
}
