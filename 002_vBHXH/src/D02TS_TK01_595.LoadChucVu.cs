/*
 * Fetches every position record, keeps one per distinct name, and attaches the resulting value
 * list to the position column of the grid's first band.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadChucVu()
        {
            // The full list is cached in the field, including records with duplicate names.
            _chucVus = _chucvuSrv.GetAll();
            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            // Records sharing a TenChucVu collapse to a single dropdown entry.
            ValueList list = CaseClass.CreateValueList(CaseClass.DistinctBy(_chucVus, (ns_chucvu cv) => cv.TenChucVu).ToList());
            // The column key is resolved from the ChucVu property expression.
            band.Columns[_mapName.NameProperty((hs_D02TS_595_dt dt) => dt.ChucVu)].ValueList = list;
        }
    }
}
