/*
 * Recolors grid rows: each row for which CheckEnumD02TS959.IsColumnEditColor returns false has
 * fixed column ranges painted with set background colors, and other rows keep theirs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Drawing;
using System.Web;
using System.Xml.Serialization;
using System.Drawing.Imaging;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        public void doimau()
        {
            foreach (var row in ugDanhSach.Rows)
            {
                if (!CheckEnumD02TS959.IsColumnEditColor(row))
                {
                    // Columns 38 through 62 (upper bound exclusive) get the light green shade, so
                    // each row needs at least 63 cells.
                    for (int i = 38; i < 63; i++)
                    {
                        ugDanhSach.Rows.ElementAt(row.Index)
                            .Cells[i].Appearance.BackColor = Color.FromArgb(194, 214, 154);
                    }
                    for (int i = 0; i < 38; i++)
                    {
                        // Of columns 0 to 37, only 14 to 18 inclusive become tan; all others turn
                        // sky blue.
                        if (i >= 14 && i <= 18)
                            ugDanhSach.Rows.ElementAt(row.Index)
                           .Cells[i].Appearance.BackColor = Color.Tan;
                        else
                            ugDanhSach.Rows.ElementAt(row.Index)
                           .Cells[i].Appearance.BackColor = Color.SkyBlue;
                    }
                }

            }
        }
    }
}
