/*
 * Holds two members of a grid form: FileMau passes a fixed embedded resource name and output file
 * name to FormatProcess.SaveAndRunFileEmbedded. ugDanhSach_AfterCellUpdate keeps each edited row's
 * IsVal flag and CT50 identifier filled.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using vBHXH.Base;
using vBHXH.Utils;
using System.Runtime.CompilerServices;

namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FileMau()
        {
            const string EMBEDDED_FILENAME =
                "vBHXH.bhytdl.D02HDCVFix.xlsx";
            const string TEMPLATE_FILENAME =
                "TK1-BIEUMAU.xlsx";
            // The third argument is an empty string and the fourth is null.
            FormatProcess.SaveAndRunFileEmbedded(EMBEDDED_FILENAME, TEMPLATE_FILENAME, "", null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // This branch runs only when a column other than STT_CT01 was edited and the row's
                // IsVal holds false. Example: editing any other cell in a row with IsVal false and
                // an empty CT50 sets IsVal to true and gives CT50 a new Guid.
                if (e.Cell != null && e.Cell.Column.Key != _mapName.NameProperty(x => x.STT_CT01) &&
                    !string.IsNullOrEmpty(e.Cell.Row.Cells["IsVal"].Value.ToString()) == true &&
                    !(bool)e.Cell.Row.Cells["IsVal"].Value)
                {
                    e.Cell.Row.Cells["IsVal"].Value = true;
                    // An existing CT50 value is kept, so a row's Guid is assigned only once.
                    if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value == null ||
                        ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value.ToString()) == true)
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value = Guid.NewGuid();
                    }
                }
                else
                {
                    // Rows already marked true, or with an empty IsVal, still get a Guid if CT50
                    // is empty. Edits to STT_CT01 never change the row.
                    if (e.Cell != null &&
                        e.Cell.Column.Key != _mapName.NameProperty(x => x.STT_CT01) &&
                        (e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value == null ||
                        ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value.ToString()) == true))
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value = Guid.NewGuid();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here instead of leaving the event handler.
                FormatProcess.ShowException(ex, false, "");
            }


        }
    }
}
