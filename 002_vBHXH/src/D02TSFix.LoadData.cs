/*
 * Fills the D02TS screen: the header text boxes from the master record, and the grid from a table
 * that merges template rows with rows stored for the current reference. LoadDetail first deletes
 * stored rows whose CT02 contains "B" but matches no personnel code of the current company. It
 * then builds _tableNhanSu: for each template STT it copies the matching stored rows, or else adds
 * the template row itself. Last, it attaches the table's change handlers, calls LocDuLieu and
 * binds the table to ugDanhSach. KiemTraTrungNhau highlights repeated values in one column, and
 * LoadValueListToRowChucVu gives a grid row's position cell a value list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using sdenum;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Data.OleDb;
using System.Globalization;
using static vBHXH.Frm.DangNhap;
using System.Linq.Expressions;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TSFix : vBHXH.Base.FunctionControlHasGrid
    {
        // Kiểm tra trùng nhau.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool trung = false;
            // With fewer than two rows there can be no duplicate, so the method returns false and
            // clears no highlight.
            if (dt.Rows.Count > 1)
            {
                for (int k = 1; k < dt.Rows.Count; k++)
                {
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                }
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Values are compared as strings, and empty values never count as
                        // duplicates. Example: column values "A", "B", "A" match at i=0, j=2, so
                        // rows 0 and 2 are both highlighted and true is returned.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
                        {
                            trung = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Trung_CodeWidth");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Trung_CodeWidth");
                            // The break leaves only the inner loop, so each row i flags just its
                            // first later match while the outer loop goes on.
                            break;
                        }
                    }
                }
            }
            return trung;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadMaster()
        {
            try
            {
                // If no master record exists for IdRef, the batch number box is left empty rather
                // than failing.
                hs_D02TS_ms hsD02TSMs = _hsD02TsMsSrv.Get(IdRef.ToString(CultureInfo.InvariantCulture));
                txtDot.Text = hsD02TSMs != null ? hsD02TSMs.So : "";
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            try
            {
                // Loads the stored Us03 rows of this reference, which are the rows copied into the
                // grid below.
                _lstHsD02TsDTSaoChep = _hsD02TsDTSrv.GetAll_hs_d02tsdt_ByIDRef(Int32.Parse(IdRef), D02TSLoai.Us03);
                if (this._lstHsD02TsDTSaoChep != null)
                {
                    foreach (hs_D02TS_dt hsD02TSDt in _lstHsD02TsDTSaoChep)
                    {
                        if (!string.IsNullOrEmpty(hsD02TSDt.CT02))
                        {
                            if (hsD02TSDt.CT02.Contains("B"))
                            {
                                bool isOnList = false;
                                // The company's personnel list is fetched again for each stored
                                // row whose CT02 contains "B".
                                foreach (ns_hosonhansu ns in _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID))
                                {
                                    if (hsD02TSDt.CT02.Equals(ns.Ma))
                                    {
                                        isOnList = true;
                                        break;
                                    }
                                }
                                if (!isOnList)
                                {
                                    _hsD02TsDTSrv.DeleteByMa(hsD02TSDt.CT02);
                                }
                            }
                        }
                        // Assigning the field again does not change the list being enumerated, so
                        // the loop keeps walking the first list. The field ends up holding the
                        // rows left after all deletions.
                        _lstHsD02TsDTSaoChep = _hsD02TsDTSrv.GetAll_hs_d02tsdt_ByIDRef(Int32.Parse(IdRef), D02TSLoai.Us03);
                    }
                }
                _tableNhanSu = GetTable();
                // Id -1 with _loai gives the template rows, one per STT, which decide which rows
                // the grid shows.
                List<hs_D02TS_dt> listDt = _hsD02TsDTSrv.GetAll_hs_d02tsdt_ByIDRef(-1, _loai);
                if (listDt != null && listDt.Count > 0)
                {
                    foreach (hs_D02TS_dt obj in listDt)
                    {
                        D02TSEnum dsTsEnum = (D02TSEnum)obj.STT;
                        // The filter picks the stored rows whose STT equals this template row's
                        // STT, cast through D02TSEnum and back to int.
                        Func<hs_D02TS_dt, bool> c = o => o.STT == (int)dsTsEnum;
                        DataRow r;
                        if (_lstHsD02TsDTSaoChep != null && _lstHsD02TsDTSaoChep.Count > 0 && _lstHsD02TsDTSaoChep.Where(c).ToList().Count > 0)
                        {
                            foreach (hs_D02TS_dt hsTS in _lstHsD02TsDTSaoChep.Where(c).ToList())
                            {
                                r = DataTableProcess.CreateRow(_tableNhanSu, hsTS, "CHON");
                                r["CHON"] = false;
                                // A copied row whose CT50 is null, DBNull or empty gets a new
                                // Guid, so each stored row carries a CT50 value.
                                if (!(r[_mapName.NameProperty(p => p.CT50)] != null && !(r[_mapName.NameProperty(p => p.CT50)] is DBNull) && r[_mapName.NameProperty(p => p.CT50)] != null && !string.IsNullOrEmpty(r[_mapName.NameProperty(p => p.CT50)].ToString())))
                                {
                                    r[_mapName.NameProperty(p => p.CT50)] = Guid.NewGuid();
                                }
                                _tableNhanSu.Rows.Add(r);
                            }
                        }
                        else
                        {
                            r = DataTableProcess.CreateRow(_tableNhanSu, obj, "CHON");
                            r["CHON"] = false;
                            // A template row has no stored match, so it goes in unselected with
                            // MNS 0 and no CT50 Guid.
                            r["MNS"] = 0;
                            _tableNhanSu.Rows.Add(r);
                        }
                    }
                }
                // The handlers are attached only after all rows are added, so filling the table
                // does not fire them.
                _tableNhanSu.ColumnChanging += OnTableCellValueChanging;
                _tableNhanSu.ColumnChanged += table_ColumnChanged;
                _tableNhanSu.RowChanging += OnTableRowChanging;
                LocDuLieu();
                ugDanhSach.DataSource = _tableNhanSu;
            }
            catch (System.Exception ex)
            {
                // Any failure is shown to the user rather than rethrown, so the grid may stay
                // unbound.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadValueListToRowChucVu(UltraGridRow ultraRow)
        {
            System.String maChucVu = (ultraRow.Cells[_mapName.NameProperty(p => p.ChucVu)].Value).ToString();

            List<ns_chucvu> listChucVu = _iNsChucvuService.GetAll();

            ValueList chucVuValueList = CaseClass.CreateValueList(listChucVu);
            // The position value list is set only on rows that already hold a position code; rows
            // with an empty code keep their cell unchanged.
            if (!string.IsNullOrEmpty(maChucVu.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.ChucVu)].ValueList = chucVuValueList;
            }
        }
    }
}
