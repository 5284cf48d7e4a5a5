/*
 * Handles the edits and loading for the TK01 declaration grid. After a cell leaves edit mode, the
 * handler marks the row for saving, fills the row from the staff record that matches a typed
 * employee code, caps the CMND length, reformats the MucElbevoNN amount, and may raise
 * ChangeDataRow. LocDuLieu loads the company's staff list into _nhansu, which the code lookup
 * reads; while _nhansu is null, typing a code fills nothing and records nothing. FileMau hands an
 * embedded workbook template to FormatProcess, and LoadData delegates to LoadDetail and shows any
 * exception it throws.
 */
namespace vBHXH.FrmUserControl
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using vBHXH.Base;
    using vBHXH.Frm;
    using static vBHXH.Frm.DangNhap;
    using vBHXH.Utils;

    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// The steps below run in a fixed order, each guarded by the active cell's column key. An
        /// exception in any step ends the handler silently, so the steps after it do not run for
        /// that edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK01_959_AfterExitEditMode(object sender, EventArgs e)
        {
            StaffCodeMatch match;
            ns_hosonhansu ns_hosonhansu;
            List<ns_hosonhansu_HDLD> list;
            List<ns_hosonhansu_Luong> list2;
            try
            {
                if ((this.uG_TK01_959.ActiveCell != null) && (this.uG_TK01_959.ActiveCell.Column.Key != "SoQuyetDinh"))
                {
                    // Any edit outside the SoQuyetDinh column sets IsSave (the flag the save reads) to
                    // true, unless it holds a null or empty value.
                    if (!string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells[nameof(has_IdentityInt.IsSave)].Value.ToString()) && !((bool) this.uG_TK01_959.ActiveCell.Row.Cells[nameof(has_IdentityInt.IsSave)].Value))
                    {
                        this.uG_TK01_959.ActiveCell.Row.Cells[nameof(has_IdentityInt.IsSave)].Value = true;
                    }
                }
                if ((this.uG_TK01_959.ActiveCell != null) && (this.uG_TK01_959.ActiveCell.Column.Key == "MaElbevo"))
                {
                    // The typed code is captured in a StaffCodeMatch so that the lookup predicate
                    // can compare each staff record against the code's string form.
                    match = new StaffCodeMatch();
                    match.ma = this.uG_TK01_959.ActiveCell.Value;
                    if ((match.ma != null) && !string.IsNullOrEmpty(match.ma.ToString()))
                    {
                        if (this._nhansu != null)
                        {
                            // If several records share the code, the first one in _nhansu is used.
                            ns_hosonhansu = this._nhansu.FirstOrDefault<ns_hosonhansu>(new Func<ns_hosonhansu, bool>(match.Matches));
                            if (ns_hosonhansu != null)
                            {
                                list = this._nsHosonhansu_HDLDSrv.Get_ByIDNhanVien(ns_hosonhansu.ID);
                                if (list != null)
                                {
                                    // The contract used is the last element in the order the
                                    // service returns. An empty list gives null here, so an empty
                                    // result fills nothing.
                                    this._HDLD = Enumerable.ToList<ns_hosonhansu_HDLD>(list).LastOrDefault<ns_hosonhansu_HDLD>();
                                }
                                list2 = this._nsHosonhansu_LuongSrv.Get_ByIDNhanVien(ns_hosonhansu.ID);
                                if (list2 != null)
                                {
                                    this._Luong = Enumerable.ToList<ns_hosonhansu_Luong>(list2).LastOrDefault<ns_hosonhansu_Luong>();
                                }
                                // The list != null checks stop a _HDLD or _Luong left over from an
                                // earlier lookup from being written into this row when the service
                                // returns null. The row is filled from the contract first, then
                                // the salary record, then the staff record.
                                if (list != null && this._HDLD != null)
                                {
                                    DataTableProcess.Fill_Data<ns_hosonhansu_HDLD>(this.uG_TK01_959.Rows[this.uG_TK01_959.ActiveCell.Row.Index], this._HDLD, this.MapTableName);
                                }
                                if (list2 != null && this._Luong != null)
                                {
                                    DataTableProcess.Fill_Data<ns_hosonhansu_Luong>(this.uG_TK01_959.Rows[this.uG_TK01_959.ActiveCell.Row.Index], this._Luong, this.MapTableName);
                                }
                                DataTableProcess.Fill_Data<ns_hosonhansu>(this.uG_TK01_959.Rows[this.uG_TK01_959.ActiveCell.Row.Index], ns_hosonhansu, this.MapTableName);
                                // This block and the two after it apply only when the company's
                                // ThanhPhoId is "01" and the row has an employee code. Each of the
                                // three province cells (MaTinh_HK, MaTinh_LH, MaTinh_KS) that is
                                // still empty after the fill is set to "01".
                                if ((ThongTinCongTy.ThanhPhoId.Equals("01") && (this.uG_TK01_959.ActiveCell != null)) && (string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.MaTinh_HK)].Value.ToString()) && !string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells["MaElbevo"].Value.ToString())))
                                {
                                    this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.MaTinh_HK)].Value = "01";
                                }
                                if ((ThongTinCongTy.ThanhPhoId.Equals("01") && (this.uG_TK01_959.ActiveCell != null)) && (string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.MaTinh_LH)].Value.ToString()) && !string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells["MaElbevo"].Value.ToString())))
                                {
                                    this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.MaTinh_LH)].Value = "01";
                                }
                                if ((ThongTinCongTy.ThanhPhoId.Equals("01") && (this.uG_TK01_959.ActiveCell != null)) && (string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.MaTinh_KS)].Value.ToString()) && !string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells["MaElbevo"].Value.ToString())))
                                {
                                    this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.MaTinh_KS)].Value = "01";
                                }
                                // loadlist runs only after all the fills and defaults, so it sees
                                // the completed row.
                                this.loadlist(this.uG_TK01_959.Rows[this.uG_TK01_959.ActiveCell.Row.Index]);
                            }
                            // Records the typed code under the row's index whenever _nhansu is
                            // loaded, even when no staff record matched the code.
                            this.flagHoSoNS[this.uG_TK01_959.ActiveCell.Row.Index] = match.ma.ToString();
                        }
                    }
                }
                if (((this.uG_TK01_959.ActiveCell != null) && (this.uG_TK01_959.ActiveCell.Column.Key == this.mapName.NameProperty(d => d.CMND))) && !string.IsNullOrEmpty(this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.CMND)].Value.ToString()))
                {
                    // A value of 22 characters shows the warning and clears the cell. A value of
                    // exactly 21 characters is kept.
                    if (this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.CMND)].Value.ToString().Length > 21)
                    {
                        MessageBox.Show("Số CMND đang nhập không được lớn hơn 21 ký tự!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.uG_TK01_959.ActiveCell.Row.Cells[this.mapName.NameProperty(d => d.CMND)].Value = "";
                    }
                }
                if ((this.uG_TK01_959.ActiveCell != null) && this.uG_TK01_959.ActiveCell.Column.Key.Equals("MucElbevoNN"))
                {
                    // Formats the amount with thousands separators and six decimals, then strips
                    // the trailing decimal zeros and the ',' left at the end, so 1000 shows as
                    // "1.000" and 1000,5 as "1.000,5".
                    this.uG_TK01_959.ActiveCell.Value = string.Format("{0:#,###.000000}", CaseClass.ConvertStringToDouble(this.uG_TK01_959.ActiveCell.Value.ToString())).TrimEnd(new char[] { '0' }).TrimEnd(new char[] { ',' });
                }
                if (this.CoD02)
                {
                    // Passes the edited row and tk01Change to any subscribers. With no subscriber,
                    // the null-conditional call does nothing.
                    this.ChangeDataRow?.Invoke(this.uG_TK01_959.ActiveCell.Row, this.tk01Change);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>The employee code typed in the MaElbevo cell, and the match of a staff record against it.</summary>
        private sealed class StaffCodeMatch
        {
            /// <summary>
            /// Holds the raw cell value. Matches calls ToString on it, so the predicate is used
            /// only after the null check on this value.
            /// </summary>
            public object ma;
            /// <summary>
            /// The string == comparison is ordinal and case-sensitive, so "ab" does not match "AB".
            /// </summary>
            public bool Matches(ns_hosonhansu x) { return x.Ma == ma.ToString(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FileMau()
        {
            // Passes the embedded template's resource name, the file name to save it as, and the
            // label "TK01-TS"; the final argument is null.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Templates.TK01_TS_959.xlsx", "TK01_TS_959.xlsm", "TK01-TS", null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LocDuLieu()
        {
            try
            {
                // IdRef must parse as an int. A non-numeric value throws, the catch shows the
                // exception, and _nhansu is left unchanged.
                kykekhai kekhai = this._ikykekhaiService.Getbykey(int.Parse(base.IdRef));
                IList<ns_hosonhansu> list = this._nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (list != null)
                {
                    // A null result from the service keeps whatever staff list _nhansu already
                    // holds.
                    this._nhansu = Enumerable.ToList<ns_hosonhansu>(list);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            try
            {
                // Exceptions from LoadDetail are shown to the user and not rethrown, so the caller
                // carries on as if loading finished.
                this.LoadDetail();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }
    }
}
