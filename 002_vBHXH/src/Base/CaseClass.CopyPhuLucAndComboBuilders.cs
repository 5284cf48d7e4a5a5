/*
 * Extension methods that copy a fixed set of columns between DataRows and set up Infragistics
 * UltraCombo dropdowns. CopyPhuLuc gets each column name from the PropertyDefault mapper, using a
 * property of hs_TK01TS_595_dt. CreateComboValueList builds a new hidden combo and adds it to a
 * parent control. CreateComboValueList2 applies the same binding and layout to an existing combo.
 * Both combo methods then apply a per-column template dictionary to the first band.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
// ReSharper disable RedundantAssignment

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        #region Convert dataRow -> Excel -> dataRow
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyPhuLuc(this DataRow desRow, DataRow sourceRow, PropertyDefault<hs_TK01TS_595_dt> _mapName)
        {
            // The same mapped name indexes both rows, so both tables need a column for every
            // listed property. Otherwise the DataRow indexer throws. Values, including DBNull, are
            // assigned as they are.
            desRow[_mapName.NameProperty(x => x.ID_TK01)] = sourceRow[_mapName.NameProperty(x => x.ID_TK01)];

            desRow[_mapName.NameProperty(x => x.DaCoPhuLuc)] = sourceRow[_mapName.NameProperty(x => x.DaCoPhuLuc)];
            desRow[_mapName.NameProperty(x => x.HoTen_ChuHo)] = sourceRow[_mapName.NameProperty(x => x.HoTen_ChuHo)];
            desRow[_mapName.NameProperty(x => x.SoGiayTo)] = sourceRow[_mapName.NameProperty(x => x.SoGiayTo)];
            desRow[_mapName.NameProperty(x => x.LoaiGiayTo)] = sourceRow[_mapName.NameProperty(x => x.LoaiGiayTo)];
            desRow[_mapName.NameProperty(x => x.DienThoai)] = sourceRow[_mapName.NameProperty(x => x.DienThoai)];
            desRow[_mapName.NameProperty(x => x.MaTinh)] = sourceRow[_mapName.NameProperty(x => x.MaTinh)];
            desRow[_mapName.NameProperty(x => x.MaHuyen)] = sourceRow[_mapName.NameProperty(x => x.MaHuyen)];
            desRow[_mapName.NameProperty(x => x.MaXa)] = sourceRow[_mapName.NameProperty(x => x.MaXa)];
            desRow[_mapName.NameProperty(x => x.MaThon)] = sourceRow[_mapName.NameProperty(x => x.MaThon)];
            desRow[_mapName.NameProperty(x => x.MaSoBHXH)] = sourceRow[_mapName.NameProperty(x => x.MaSoBHXH)];
        }
        #endregion
        #region CheckCombo
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraCombo CreateComboValueList<T>(this Control @this, List<T> lstObject, string nameText, string nameValue, Dictionary<string, ItemCombo> dicTemplate)
        {
            // DataSource is bound before Bands[0] is read, so the band's columns come from T's
            // properties and the template loop below has columns to walk.
            var combo = new UltraCombo
            {
                Visible = false,
                DataSource = lstObject,
                ValueMember = nameValue,
                DisplayMember = nameText,
            };
            var Band = combo.DisplayLayout.Bands[0];
            combo.BorderStyle = UIElementBorderStyle.Solid;
            combo.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            combo.DisplayStyle = EmbeddableElementDisplayStyle.Default;
            combo.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            combo.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            combo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            combo.DisplayLayout.Scrollbars = Scrollbars.Both;
            Band.Override.CellClickAction = CellClickAction.RowSelect;
            Band.Override.BorderStyleCell = UIElementBorderStyle.None;
            Band.Override.BorderStyleRow = UIElementBorderStyle.None;
            // Controls.Add must run on the thread that owns @this. Invoke waits until the add
            // finishes, so the combo is parented before its columns are configured and returned.
            if (@this.InvokeRequired) @this.Invoke(new MethodInvoker(() => { @this.Controls.Add(combo); }));
            else @this.Controls.Add(combo);
            foreach (var col in Band.Columns)
            {
                // Template keys must match the band's column keys exactly, which means T's
                // property names.
                if (dicTemplate.ContainsKey(col.Key))
                {
                    var item = dicTemplate[col.Key];
                    col.Header.Caption = item.Caption;
                    col.Hidden = item.Hidden;
                    // A width of zero or less leaves the grid's own sizing in place. The same
                    // applies to MaxWidth and MinWidth below.
                    if (item.Width > 0)
                        col.Width = item.Width;
                    if (item.MaxWidth > 0)
                        col.MaxWidth = item.MaxWidth;
                    if (item.MinWidth > 0)
                        col.MinWidth = item.MinWidth;
                    // The order follows the key's index in dicTemplate.Keys. With keys "Ma",
                    // "Ten", the "Ma" column gets position 0 and "Ten" gets 1. The key list is
                    // rebuilt for every column.
                    col.Header.VisiblePosition = dicTemplate.Keys.ToList().IndexOf(col.Key);
                }
                else
                {
                    // Any property of T with no template entry is hidden. Only templated columns
                    // show in the dropdown.
                    col.Hidden = true;
                }
            }
            return combo;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboValueList2<T>(this UltraCombo @this, List<T> lstObject, string nameValue, string nameText, Dictionary<string, ItemCombo> dicTemplate)
        {
            // This overload takes nameValue before nameText, the reverse of CreateComboValueList.
            // It adds the combo to no control, so the caller must already have placed it.
            @this.DataSource = lstObject;
            @this.ValueMember = nameValue;
            @this.DisplayMember = nameText;

            var Band = @this.DisplayLayout.Bands[0];
            @this.BorderStyle = UIElementBorderStyle.Solid;
            @this.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            @this.DisplayStyle = EmbeddableElementDisplayStyle.Default;
            @this.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            @this.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            @this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            @this.DisplayLayout.Scrollbars = Scrollbars.Both;
            Band.Override.CellClickAction = CellClickAction.RowSelect;
            Band.Override.BorderStyleCell = UIElementBorderStyle.None;
            Band.Override.BorderStyleRow = UIElementBorderStyle.None;
            // The template is applied exactly as in CreateComboValueList: captions, hidden flags,
            // positive widths and dictionary order, with untemplated columns hidden.
            foreach (var col in Band.Columns)
            {
                if (dicTemplate.ContainsKey(col.Key))
                {
                    var item = dicTemplate[col.Key];
                    col.Header.Caption = item.Caption;
                    col.Hidden = item.Hidden;
                    if (item.Width > 0)
                        col.Width = item.Width;
                    if (item.MaxWidth > 0)
                        col.MaxWidth = item.MaxWidth;
                    if (item.MinWidth > 0)
                        col.MinWidth = item.MinWidth;
                    // With keys "Ten", "Ma", the "Ma" column gets position 1.
                    col.Header.VisiblePosition = dicTemplate.Keys.ToList().IndexOf(col.Key);
                }
                else
                {
                    // Unmatched columns are hidden here too, so a template with no matching keys
                    // leaves every column hidden.
                    col.Hidden = true;
                }
            }
        }
        #endregion
    }
}
