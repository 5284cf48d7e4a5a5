/*
 * Handles clicks on the list grid: when a particular column is clicked on a row with a full name,
 * the grid's pending edits are committed, a detail dialog is loaded from the grid and shown
 * modally, and any data it returns replaces the row's values. The row's bank and benefit-group
 * dropdowns are then rebuilt from shared catalog lists, filtered by the row's province and group
 * codes, and SetMaForCell runs on the row. The dialog is kept in a field and reused across clicks.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using static vBHXH.Base.CaseClass;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Empty list given to a dependent cell whose filter code is blank, so that cell offers
            // no choices.
            var Comlumn =  new  Infragistics.Win.ValueList();
            try
            {
                // Reacts only when the column key equals the string returned for that constant and
                // the HoTen cell is non-empty; any other click does nothing.
                if (e.Cell.Column.Key.Equals(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1311172)) && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[this._mapName.NameProperty(p => p.HoTen)].Value))
                {
                    var ugData = (UltraGrid)sender;
                    // Commits in-progress cell edits so the dialog reads current values.
                    ugData.UpdateData();
                    if (M01_Detail == null)
                    {
                        M01_Detail = new M01_HSB_166_Detail();
                    }
                    M01_Detail.LoadDataFromGrid(ugData);
                    M01_Detail.ShowDialog(this);
                    // A null result means nothing was saved, and the row is left unchanged.
                    object[] objects = this.M01_Detail.GetSaveData();
                    if (objects != null)
                    {
                        (e.Cell.Row.ListObject as DataRowView).Row.ItemArray = objects;
                        // Checked again because the row's values were just replaced by the
                        // dialog's data.
                        if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[this._mapName.NameProperty(p => p.HoTen)].Value))
                        {
                            var value = ugData.ActiveCell.Row.Cells[this._mapName.NameProperty(p => p.MaTinh_NH)].Text.ToString();
                            if ( value == "")
                            {
                                ugData.ActiveCell.Row.Cells[this._mapName.NameProperty(p => p.MaNganhang)].ValueList = Comlumn;
                               
                            }
                            else
                            {
                                // Contains is a substring match, so a province code "1" also
                                // matches banks whose Ma_Tinh is "10" or "01".
                                dmNganHang = CaseClass.lstNganHang.Where(dm => dm.Ma_Tinh.Contains(value)).ToList();
                                ugData.ActiveCell.Row.Cells[this._mapName.NameProperty(p => p.MaNganhang)].ValueList = CaseClass.LoadValueListForCellNganhangCelect(dmNganHang);
                               
                            }

                            // Runs only when the column exists in the first band and is visible.
                            if (ugData.DisplayLayout.Bands[0].Columns.Exists(this._mapName.NameProperty(p => p.MaNhomHuongC2)) && !ugData.DisplayLayout.Bands[0].Columns[this._mapName.NameProperty(p => p.MaNhomHuongC2)].Hidden)
                            {
                                var value2 = ugData.ActiveCell.Row.Cells[this._mapName.NameProperty(p => p.MaNhomHuong)].Text.ToString();
                                if (value2 == "")
                                {
                                    ugData.ActiveCell.Row.Cells[this._mapName.NameProperty(p => p.MaNhomHuongC2)].ValueList = Comlumn;

                                }
                                else
                                {
                                    // Uses an exact match, unlike the bank filter above.
                                    dmNhomHuong = CaseClass.LstdmNhomHuongC2.Where(dm => dm.MaNhomHuong.Equals(value2)).ToList();
                                    ugData.ActiveCell.Row.Cells[this._mapName.NameProperty(p => p.MaNhomHuongC2)].ValueList = CaseClass.LoadValueListMaNhomHuongC2(dmNhomHuong);
                                }
                            }


                            SetMaForCell(e.Cell.Row);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception in the handler is shown to the user rather than propagated.
                FormatProcess.ShowException(exception, false, "");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose; the base class is
            // disposed in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
