/*
 * Adds to the M01HSB166_Detail grid control a check of whether lstNgayNghiTuan contains a given
 * value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Castle.Windsor;
using Ionic.Zip;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {
        private bool checkNgayNghiTuan(string em)
        {
            // The result comes straight from lstNgayNghiTuan's own Contains, so its matching rules
            // apply unchanged.
            return lstNgayNghiTuan.Contains(em);
        }
    }
}
