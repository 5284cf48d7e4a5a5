namespace vBHXH.FrmUserControl.QD_636
{
	/// <summary>
	/// Summary description for GIAYKHAISINH.
	/// </summary>
	public partial class GKSTL_636 : vBHXH.Base.FunctionControlHasGrid
	{
		private const string WrappedHiddenColumnKey = "UNREADABLE_COLUMN_KEY";

		#region Event control

		/// <summary>
		/// Design form when runtime
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand	band = e.Layout.Bands[0];

			band.Columns[ _mapName.NameProperty(p=>p.NoiSinh)].Width = 300;
			band.Columns[ _mapName.NameProperty(p=>p.NoiCuTruCha)].Width = 300;
			band.Columns[ _mapName.NameProperty(p=>p.NoiCuTruMe)].Width = 300;
			band.Columns[ _mapName.NameProperty(p=>p.HoTenCha)].Width = 200;
			band.Columns[ _mapName.NameProperty(p=>p.HoTenMe)].Width = 200;
			band.Columns[ _mapName.NameProperty(p=>p.QueQuan)].Width = 300;
			band.Columns[ _mapName.NameProperty(p=>p.QuocTich)].Width = 200;
			band.Columns[ _mapName.NameProperty(p=>p.QuocTichMe)].Width = 200;
			band.Columns[ _mapName.NameProperty(p=>p.QuocTichCha)].Width = 200;
			band.Columns[ _mapName.NameProperty(p=>p.HoTen)].MaxLength = 100;
			band.Columns[ _mapName.NameProperty(p=>p.NoiSinh)].MaxLength = 1000;
			band.Columns[ _mapName.NameProperty(p=>p.QueQuan)].MaxLength = 1000;
			band.Columns[ _mapName.NameProperty(p=>p.SoSoBHXH)].MaxLength = 100;
			band.Columns[ _mapName.NameProperty(p=>p.HoTenMe)].MaxLength = 100;
			band.Columns[ _mapName.NameProperty(p=>p.NoiCuTruMe)].MaxLength = 1000;
			band.Columns[ _mapName.NameProperty(p=>p.HoTenCha)].MaxLength = 100;
			band.Columns[ _mapName.NameProperty(p=>p.NoiCuTruCha)].MaxLength = 1000;
			vBHXH.Utils.FormatProcess.GetValueListCCNS(band.Columns[ _mapName.NameProperty(p=>p.CCNS)], true);
			vBHXH.Utils.FormatProcess.FormatInt(band.Columns[ _mapName.NameProperty(p=>p.NamSinhCha)], 4);
			vBHXH.Utils.FormatProcess.FormatInt(band.Columns[ _mapName.NameProperty(p=>p.NamSinhMe)], 4);
			band.Columns[ _mapName.NameProperty(p=>p.So)].MaxLength = 20;
			band.Columns[ _mapName.NameProperty(p=>p.ID)].Hidden = true;
			band.Columns[ _mapName.NameProperty(p=>p.IdC70A)].Hidden = true;
			band.Columns[ _mapName.NameProperty(p=>p.IdSort)].Hidden = true;			
			band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			e.Layout.UseFixedHeaders = true;
			e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			band.Columns[ _mapName.NameProperty(p=>p.Ma)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            BaseClass.FixGrid((Infragistics.Win.UltraWinGrid.UltraGrid)sender, false, false);
			band.Columns[ _mapName.NameProperty(p=>p.Ma)].Header.Fixed = true;
			band.Columns[ _mapName.NameProperty(p=>p.HoTen)].Header.Fixed = true;			
			band.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;			
			band.SortedColumns.Add( _mapName.NameProperty(p => p.IdSort), false);
            if (IsWrapRowInGrid && ugDanhSach.Rows.Count == 1)
			{
                band.Columns[WrappedHiddenColumnKey].Hidden = true;
				band.Columns[ _mapName.NameProperty(p=>p.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
			}
		}
		#endregion
	}
}
