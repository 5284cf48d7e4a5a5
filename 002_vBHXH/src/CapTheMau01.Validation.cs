/*
 * Checks a form's header inputs and its editable grid rows before saving, and offers a temporary
 * save that writes the data and then reloads it. ValidateData commits pending grid edits and
 * type-checks the date and number text boxes through _validateHighlight. It then goes through each
 * non-deleted row that has a name and flags bad province, district, commune or hospital codes,
 * names with digits or symbols, and identifiers whose length is not 10. A true result means
 * something is invalid. SaveTemporary runs the master and detail saves and reloads while a loading
 * form is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using fm = vBHXH.Utils.FormatProcess;
using sd = qualaza;

namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns true when anything fails and false when all checks pass, so callers treat true
        /// as "do not save".
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                // Commits the grid's in-progress cell edit to the bound DataTable so the row
                // checks below read the value the user just typed.
                ugDanhSach.UpdateData();

                var mapDynamic = new Dictionary<Control, sd.InputType>
                {
                    { txtDenNgay, sd.InputType.Date },
                    { txtDenThang, sd.InputType.Number },
                    { txtSoNguoi, sd.InputType.Number },
                    { txtLDNC, sd.InputType.Number },
                    { txtTuNgay, sd.InputType.Date }
                };

                // The result of checking these five text boxes is OR-ed into the return value, so
                // a header error alone makes the form invalid.
                var error1 = _validateHighlight.TextBox(mapDynamic);

                var dt = (DataTable)ugDanhSach.DataSource;
                var error2 = false;

               // A character class matching any single digit or any listed symbol, so one such
               // character anywhere in HoTen flags the name; for example "Nguyen Van A1" matches
               // on "1".
               const string pattern = "[0-9$@#:?!%~=^()';,_*|}{.<>/&;\"" + "]";
                var reg = new Regex(pattern);
                // Deleted rows are excluded because reading field values of a deleted DataRow
                // throws.
                var dr = dt.AsEnumerable().Where(x => x.RowState != DataRowState.Deleted);
                foreach (var dataRow in dr)
                {
                    var row = dataRow;
                    // Removes error markers left by an earlier run, so cells the user has since
                    // fixed stop showing as invalid.
                    row.ClearErrors();

                    var error3 = false;
                    // Rows with an empty HoTen skip every check below, so blank grid lines never
                    // produce errors.
                    if (
                        row[_mapName.NameProperty(x => x.HoTen)]
                        .IsNotNullOrEmpty())
                    {
                        // An empty code is allowed here; only a non-empty code missing from
                        // LstTinhs is flagged, and the same pattern applies to each code check
                        // that follows.
                        if (
                            row[_mapName.NameProperty(x => x.Tinh_BenhVien)]
                            .IsNotNullOrEmpty() &&
                            !CaseClass.LstTinhs.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Tinh_BenhVien)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Tinh_BenhVien), AlertResource.Error_InvalidData);
                            error3 = true;
                        }

                        if (
                            row[_mapName.NameProperty(x => x.Tinh_HK)]
                            .IsNotNullOrEmpty() &&
                            !CaseClass.LstTinhs.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Tinh_HK)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Tinh_HK), AlertResource.Error_InvalidData);
                            error3 = true;
                        }
                        if (
                            row[_mapName.NameProperty(x => x.Tinh_LH)]
                             .IsNotNullOrEmpty() &&
                            !CaseClass.LstTinhs.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Tinh_LH)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Tinh_LH), AlertResource.Error_InvalidData);
                            error3 = true;
                        }
                        // District and commune codes are looked up in the full lists only, not
                        // matched against the province chosen in the same row.
                        if (
                            row[_mapName.NameProperty(x => x.Huyen_HK)]
                            .IsNotNullOrEmpty() &&
                            !CaseClass.Lstdm_huyens.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Huyen_HK)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Huyen_HK), AlertResource.Error_InvalidData);
                            error3 = true;
                        }
                        if (
                            row[_mapName.NameProperty(x => x.Huyen_LH)]
                            .IsNotNullOrEmpty() &&
                            !CaseClass.Lstdm_huyens.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Huyen_LH)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Huyen_LH), AlertResource.Error_InvalidData);
                            error3 = true;
                        }
                        if (
                            row[_mapName.NameProperty(x => x.Xa_HK)]
                                .IsNotNullOrEmpty() &&
                            !CaseClass.Lstdm_xas.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Xa_HK)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Xa_HK), AlertResource.Error_InvalidData);
                            error3 = true;
                        }
                        if (
                            row[_mapName.NameProperty(x => x.Xa_LH)]
                                .IsNotNullOrEmpty() &&
                                !CaseClass.Lstdm_xas.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.Xa_LH)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.Xa_LH), AlertResource.Error_InvalidData);
                            error3 = true;
                        }

                        // The hospital code is checked against LstBenhviens2 only when the
                        // hospital's province is also filled, so a hospital code with no province
                        // passes.
                        if (
                          row[_mapName.NameProperty(x => x.Tinh_BenhVien)]
                              .IsNotNullOrEmpty() &&
                          row[_mapName.NameProperty(x => x.BenhVien)]
                              .IsNotNullOrEmpty() &&
                              !CaseClass.LstBenhviens2.Exists(x => x.Ma == row[_mapName.NameProperty(x => x.BenhVien)].ToString()) 
                              )
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.BenhVien), AlertResource.Error_InvalidData);
                            error3 = true;
                        }
                        // A DBNull value turns into an empty string, which the pattern cannot
                        // match, so a missing name is not flagged here.
                        if (row[_mapName.NameProperty(x => x.HoTen)] != null
                            && reg.IsMatch(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.HoTen), AlertResource.Error_NameContainSpecialChar);
                            error3 = true;
                        }
                        // Only the length is checked: "012345678" (9 characters) is flagged, but a
                        // 10-character value containing letters passes.
                        if (row[_mapName.NameProperty(x => x.SoDinhDanh)]
                             .IsNotNullOrEmpty()
                             && row[_mapName.NameProperty(x => x.SoDinhDanh)].ToString().Length != 10)
                        {
                            row.SetColumnError(_mapName.NameProperty(x => x.SoDinhDanh), AlertResource.Warning_IdBHXH);
                            error3 = true;
                        }
                        // Marks the whole row as having errors and sets error2, which makes the
                        // overall result invalid even if the header passed.
                        if (error3)
                        {
                            row.RowError = AlertResource.Error_RowHasError;
                            error2 = true;
                     
                        }
                    }
                  
                }
                return error1 || error2;
            }
            catch (Exception ex)
            {
                // After the exception is shown, returning true treats the failure as invalid data,
                // so no save follows.
                fm.ShowException(ex);
                return true;
            }
        }
        private bool GridRong(DataRow row)
        {
            return false;
        }
        public void SaveTemporary()
        {
            try
            {
                // The loading form is closed in the finally block, so it is dismissed whether or
                // not any step throws.
                ZThreadLoadingFrm.ShowForm("Lưu tạm");
                check = false;
                // The master is saved before the detail, and the detail is reloaded before the
                // master; each step runs only if the one before it did not throw.
                SaveMaster();
                SaveDetail();
                LoadDetail();
                LoadMaster();
            }
            catch (Exception ex)
            {
                fm.ShowException(ex);
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }
    }
}
