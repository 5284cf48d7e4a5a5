using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using vBHXH.Base;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl

{
    public partial class D05TS_595 : FunctionControlHasGrid
    {

    	#region Tu sinh them
        [MethodImpl(MethodImplOptions.NoInlining)]
      public void LoadList(UltraGridRow rows)
      {
          // Each code is joined only once: a value already holding "_" is taken as joined, so
          // running this again on the same row changes nothing. DBNull.Value.ToString() is "", so
          // empty and DBNull cells are skipped.
          if (!rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString() != "") 
          {
              // If the province is DBNull, the district cell is set to DBNull rather than kept
              // bare, so the district code is lost. Example: district "123", province "45" gives
              // "123_45", the form of the row's district list (GetValue reads the code back).
              rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value =  (rows.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString() + "_" + rows.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value.ToString() : (object)System.DBNull.Value;
          }
          // This must run after the district join. It appends the district cell as it stands now,
          // so the province ends up included. Example: commune "6789" with district "123_45" gives
          // "6789_123_45".
          if (!rows.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value.ToString() != "") 
          {
              // Any DBNull among commune, district or province clears the commune to DBNull,
              // though only the district is appended.
              rows.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value =  (rows.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value.ToString() + "_" + rows.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString() : (object)System.DBNull.Value;
          }
          // Same district-then-commune order as the _KS pair.
          if (!rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value.ToString() != "") 
          {
              rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value =  (rows.Cells[_mapName.NameProperty(c => c.MaTinh_DangSS)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value.ToString() + "_" + rows.Cells[_mapName.NameProperty(c => c.MaTinh_DangSS)].Value.ToString() : (object)System.DBNull.Value;
          }
          if (!rows.Cells[_mapName.NameProperty(c => c.MaXa_DangSS)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.MaXa_DangSS)].Value.ToString() != "") 
          {
              rows.Cells[_mapName.NameProperty(c => c.MaXa_DangSS)].Value =  (rows.Cells[_mapName.NameProperty(c => c.MaXa_DangSS)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaTinh_DangSS)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.MaXa_DangSS)].Value.ToString() + "_" + rows.Cells[_mapName.NameProperty(c => c.MaHuyen_DangSS)].Value.ToString() : (object)System.DBNull.Value;
          }
          // Same district-then-commune order as the _KS pair.
          if (!rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value.ToString() != "") 
          {
              rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value =  (rows.Cells[_mapName.NameProperty(c => c.MaTinh_NN)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value.ToString() + "_" + rows.Cells[_mapName.NameProperty(c => c.MaTinh_NN)].Value.ToString() : (object)System.DBNull.Value;
          }
          if (!rows.Cells[_mapName.NameProperty(c => c.MaXa_NN)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.MaXa_NN)].Value.ToString() != "") 
          {
              rows.Cells[_mapName.NameProperty(c => c.MaXa_NN)].Value =  (rows.Cells[_mapName.NameProperty(c => c.MaXa_NN)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaTinh_NN)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.MaXa_NN)].Value.ToString() + "_" + rows.Cells[_mapName.NameProperty(c => c.MaHuyen_NN)].Value.ToString() : (object)System.DBNull.Value;
          }
          // The hospital code is joined with its name, found by code and province, as its list
          // holds it ("code_name"). Example: "001" gives "001_name". A DBNull province clears it.
          if (!rows.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value.ToString().Contains("_") && rows.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value.ToString() != "") 
          {
              rows.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value =  (rows.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value != System.DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.MaTinh_BV)].Value != System.DBNull.Value) ? rows.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value.ToString() + "_" + CaseClass.GetTenBenhVienTheoDM(rows.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value.ToString(), rows.Cells[_mapName.NameProperty(c => c.MaTinh_BV)].Value.ToString()) : (object)System.DBNull.Value;
          }
          
    	// The marker goes only on rows flagged as edited. It is written after the joins and is not
    	// checked for an existing value, so each call overwrites it.
    	if (CheckEnumD03TS595.IsColumnEdit(rows))
        {
            rows.Cells[_mapName.NameProperty(c => c.Noi_cu_trict_chuyen_phan)].Value = "pLfzHjOvjXNxUGUMmT";
        }}
      #endregion

	
    }
}
