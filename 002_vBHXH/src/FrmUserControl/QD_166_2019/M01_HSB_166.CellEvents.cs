/*
 * When a cell becomes active in a grid, this code builds the dropdown ValueList for MaNganhang or
 * MaNhomHuongC2 from rows in CaseClass lists that match another cell in the same row. When
 * MaTinh_NH or MaNhomHuong is edited, it clears the dependent cell, and the list is rebuilt on
 * that cell's next activation. The fields dmNganHang and dmNhomHuong are overwritten with the
 * latest filtered list each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using vBHXH.Base;
using Infragistics.Shared;
using vBHXH.Utils;
using System.Data.OleDb;
namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {

        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGrid dataGridView = (UltraGrid)sender;
            string strColumnName = dataGridView.ActiveCell.Column.Key;
            // A fresh empty list, so a blank parent cell leaves the dependent dropdown with no
            // choices.
            var vaLuelistemrty = new ValueList();
            string strNhomhuongC2;
            switch (strColumnName)
            {
                case "MaNganhang":
                    // MaTinh_NH is read as Text; an empty string means no MaTinh_NH has been
                    // chosen yet.
                    string maTinh = dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_NH)].Text.ToString();
                    if (maTinh == "")
                    {
                        dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNganhang)].ValueList = vaLuelistemrty;
                    }
                    else
                    {
                        dmNganHang = CaseClass.lstNganHang.Where(x => x.Ma_Tinh == maTinh).ToList();
                        dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNganhang)].ValueList = CaseClass.LoadValueListForCellNganhangCelect(dmNganHang);

                    }
                    break;
                case "MaNhomHuong":
                    // Value, not Text, is read here; a null cell yields an empty string.
                    strNhomhuongC2 = Convert.ToString(dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuong)].Value);

                    // The MaNhomHuongC2 value is derived only in grids whose Name contains
                    // "dghoso166dk".
                    if (dataGridView.Name.Contains("dghoso166dk"))
                    {
                        // Checks run in this order, so "2B" wins. For example, "2B1" copies the
                        // whole value "2B1", "X2C" sets just "2C", and a value that matches none
                        // of these leaves MaNhomHuongC2 unchanged.
                        if (strNhomhuongC2.Contains("2B"))
                        {
                            dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = strNhomhuongC2;
                        }
                        else if (strNhomhuongC2.Contains("2C"))
                        {
                            dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = "2C";

                        }
                        else if (strNhomhuongC2.Contains("2D"))
                        {
                            dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = "2D";

                        }
                        else if (strNhomhuongC2.Contains("2E"))
                        {
                            dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = "2E";

                        }
                    }

                    break;


                case "MaNhomHuongC2":
                    // The variable is reused to hold the MaNhomHuong text. MaNhomHuongC2 choices
                    // are the LstdmNhomHuongC2 entries whose MaPhucap equals it exactly.
                    strNhomhuongC2 = dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuong)].Text.ToString();
                    if (strNhomhuongC2 == "")
                    {
                        dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].ValueList = vaLuelistemrty;
                    }
                    else
                    {
                        dmNhomHuong = CaseClass.LstdmNhomHuongC2.Where(x => x.MaPhucap == strNhomhuongC2).ToList();
                        dataGridView.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].ValueList = CaseClass.LoadValueListMaNhomHuongC2(dmNhomHuong);
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Runs while a cell is edited. It clears the dependent cell so that a choice taken from
        /// the old filtered list is not kept.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            UltraGrid dataGridView = (UltraGrid)sender;
            string strColumnName = e.Cell.Column.Key;
            switch (strColumnName)
            {
                case "MaTinh_NH":
                    // Clearing MaNganhang here means AfterCellActivate will offer only entries for
                    // the new MaTinh_NH.
                    e.Cell.Row.Cells["MaNganhang"].Value = "";
                    break;
                case "MaNhomHuong":
                    // MaNhomHuongC2 is cleared only in the same grids where AfterCellActivate
                    // derives it.
                    if (dataGridView.Name.Contains("dghoso166dk"))
                    {
                        e.Cell.Row.Cells["MaNhomHuongC2"].Value = "";
                    }

                    break;
                default:
                    break;
            }
        }

    }
}
