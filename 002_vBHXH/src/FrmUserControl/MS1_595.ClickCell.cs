/*
 * Reacts to clicks in a grid's cells and prepares combo columns on that grid's top-level band. The
 * click handler opens the addendum for the clicked row, and the combo setup gathers property names
 * and hands them to a shared helper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using vBHXH.Base;
using vBHXH.Utils;

using nhibernateCor.Domain;

using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                UltraGridRow row = e.Cell.Row;

                // Only a click in the column keyed "Addendum" does anything; clicks in other cells
                // are ignored.
                if (e.Cell.Column.Key == "Addendum")
                {
                    ShowAddendum(e.Cell.Row);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown here, including one from ShowAddendum, is shown to the user
                // instead of escaping the grid's event.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateCombo(UltraGrid ug)
        {
            // The property names come from expressions, so a renamed property changes its name
            // here too.
            List<string> mapCombos = new List<string>();
            mapCombos.Add(_mapName.NameProperty(p => p.QuocTich));
            mapCombos.Add(_mapName.NameProperty(p => p.MaTinh_BV));
            mapCombos.Add(_mapName.NameProperty(p => p.MaTinh_HK));
            mapCombos.Add(_mapName.NameProperty(p => p.MaTinh_KS));
            mapCombos.Add(_mapName.NameProperty(p => p.MaTinh_NN));
            mapCombos.Add(_mapName.NameProperty(p => p.NoiCap_CMND));
            mapCombos.Add(_mapName.NameProperty(p => p.DanToc));
            mapCombos.Add(_mapName.NameProperty(p => p.CCNS));
            // Only band 0 gets the combos, so child bands keep their plain columns.
            Base.CaseClass.CreateCombo(mapCombos, ug.DisplayLayout.Bands[0]);
        }
    }
}
