/*
 * Gathers five column names as strings and passes them, with the top band of the ugDanhSach grid,
 * to CaseClass.CreateCombo in place of the base control's CreateCombo.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GCS_636 : FunctionControlHasGrid
    {
        #region "Other Function"

        public override void CreateCombo()
        {
            List<string> lstProperty = new List<string>();

            // Each name comes from _mapName.NameProperty given a property lambda, not from a typed
            // string.
            lstProperty.Add(_mapName.NameProperty(t => t.GioiTinhCon));
            lstProperty.Add(_mapName.NameProperty(t => t.MaTinh_BV));
            lstProperty.Add(_mapName.NameProperty(t => t.Ma_BV));
            lstProperty.Add(_mapName.NameProperty(t => t.DanToc));
            lstProperty.Add(_mapName.NameProperty(t => t.HinhThucSinh));

            // Bands[0] is the grid's root band, so only its columns are affected, not those of any
            // child bands.
            CaseClass.CreateCombo(lstProperty, ugDanhSach.DisplayLayout.Bands[0]);
        }

        #endregion
    }
}
