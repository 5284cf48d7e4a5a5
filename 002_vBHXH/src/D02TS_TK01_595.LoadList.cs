/*
 * Prepares one grid row: it appends AddMaBV.Prefix() and the MaTinh_BV cell to a Ma_BV cell that
 * does not yet hold the prefix, sets NamQuyetToan from the logged-in company's ID, then passes the
 * row to ConfigNganhNgheDocHai.
 */
using System;
using System.Windows.Forms;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        #region Customize functionality
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void loadlist(UltraGridRow row)
        {
        	// The Contains check stops the append from running again on a row that already holds
        	// the prefix, and a DBNull cell gives an empty string from ToString, so it is skipped.
        	if  (!row.Cells[_mapName.NameProperty(x=>x.Ma_BV)].Value.ToString().Contains(AddMaBV.Prefix()) &&  row.Cells[_mapName.NameProperty(x=>x.Ma_BV)].Value.ToString() !="")
        	{
   		        	{
        			if (row.Cells[_mapName.NameProperty(x=>x.Ma_BV)].Value != DBNull.Value && row.Cells[_mapName.NameProperty(x=>x.MaTinh_BV)].Value != DBNull.Value)
                    {
                       // With Ma_BV A, prefix P and MaTinh_BV 01, the cell becomes AP01.
                       row.Cells[_mapName.NameProperty(x=>x.Ma_BV)].Value = (row.Cells[_mapName.NameProperty(x=>x.Ma_BV)].Value + AddMaBV.Prefix() + row.Cells[_mapName.NameProperty(x=>x.MaTinh_BV)].Value).ToString(); 
                    }
                    else 
                        row.Cells[_mapName.NameProperty(x=>x.Ma_BV)].Value = DBNull.Value;
                   
        	}
        	}
           row.Cells[_mapName.NameProperty(x=>x.NamQuyetToan)].Value = Frm.DangNhap.ThongTinCongTy.ID;
            ConfigNganhNgheDocHai(row);
        }
        #endregion
    }
}
