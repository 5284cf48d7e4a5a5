/*
 * Reacts to a finished cell edit in ugDanhSach, and what it does depends on which column the
 * active cell belongs to. Entering a code in CT55 looks up the matching record in _lstNhanSus, its
 * department and salary records, fills the row, reruns TinhCong and stores the code in flagHoSoNS.
 * Month-year columns are normalised, SOCMND length is checked, and each pair MucDong/HeSoLuong and
 * ML_DK/HSL_DK is kept so that a positive value in one locks the other. The edit is then passed on
 * through ChangeDataRow and, for GroupColumn, ChangeData, while _PhongBan and _Luong keep the last
 * lookup for the rest of the class.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using nhibernateCor.Domain;


namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {

        /// <summary>
        /// NoInlining keeps the JIT from inlining this handler, so it stays a separate method on
        /// the call stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            // Any exception thrown in the steps below is handed to ShowException, so the handler
            // never throws back into the grid event.
            try
            {
                // txtsotheBHYT is emptied on every call, before the active-cell check, so it is
                // cleared even when the handler returns early.
                txtsotheBHYT.Text = "";
                // Every later step reads ActiveCell, so with no active cell there is nothing to
                // do.
                if (ugDanhSach.ActiveCell == null) return;
                // Column keys are compared with the name _mapName.NameProperty gives for a mapped
                // property; only a CT55 edit triggers the lookup.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.CT55))
                {
                    var ma = ugDanhSach.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        // If _lstNhanSus is not loaded, the row is not filled and flagHoSoNS is
                        // not updated.
                        if (_lstNhanSus != null)
                        {
                            // Matching uses the cell value's text, so a non-string value is
                            // compared through its ToString form against each Ma.
                            var ns = _lstNhanSus.FirstOrDefault(u => u.Ma == ma.ToString());
                            if (ns != null)
                            {
                                // The first department whose code equals the staff member's
                                // department code is kept. If none match, _PhongBan is cleared
                                // and no department name is written.
                                var lstpb = _nsPhongBanSrv.Get_All(ns.CongTyId);
                                _PhongBan = null;
                                if (lstpb != null)
                                {
                                    foreach (var pb in lstpb)
                                    {
                                        if (pb.Ma == ns.MaPhongBan)
                                        {
                                            _PhongBan = pb;
                                            break;
                                        }
                                    }
                                }
                                // The last element of the returned sequence becomes _Luong; an
                                // empty sequence leaves _Luong null, and a null result gives a new
                                // empty ns_hosonhansu_Luong instead.
                                var lstluong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(ns.Ma);
                                if (lstluong != null)
                                    _Luong = lstluong.ToList().LastOrDefault();
                                else
                                    _Luong = new ns_hosonhansu_Luong();
                                if (ns != null)
                                {
                                    // The salary record is written first, then the department name
                                    // into CT53, then the staff record, so a column written by
                                    // more than one of these steps ends with the last value
                                    // written.
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(_Luong, MapTableName);
                                    if (lstpb != null && _PhongBan != null)
                                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.CT53)].Value = _PhongBan.Ten;
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(ns, MapTableName);
                                    // TinhCong runs only after the row already holds the new staff
                                    // and salary data.
                                    TinhCong(true);
                                }
                            }
                            // The entered code is stored by row index even when no record in
                            // _lstNhanSus matched it.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
                        }
                    }
                }
                // The text typed into TuThangNam is replaced by whatever
                // CaseClass.CheckNhapThangNam returns for it.
                if (ugDanhSach.ActiveCell.Column.Key.Equals(_mapName.NameProperty(u => u.TuThangNam)) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                {
                    var thangNam = CaseClass.CheckNhapThangNam(ugDanhSach.ActiveCell.Value.ToString());
                    ugDanhSach.ActiveCell.Value = thangNam;
                }
                // DenThangNam gets the same normalisation as TuThangNam.
                if (ugDanhSach.ActiveCell.Column.Key.Equals(_mapName.NameProperty(u => u.DenThangNam)) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                {
                    var thangNam = CaseClass.CheckNhapThangNam(ugDanhSach.ActiveCell.Value.ToString());
                    ugDanhSach.ActiveCell.Value = thangNam;
                }
                // A SOCMND value of up to 21 characters is kept; at 22 or more the user is shown
                // an error and the cell is cleared.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.SOCMND) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.SOCMND)].Value.ToString()))
                {
                    var length = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.SOCMND)].Value.ToString().Length;
                    if (length > 21)
                    {
                        MessageBox.Show("Số giấy tiếp nhận có độ dài không hợp lệ!", "Vui lòng kiểm tra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.SOCMND)].Value = "";
                    }
                }
                // A positive MucDong disables HeSoLuong, and an empty or zero MucDong re-enables
                // it; a negative value such as -5 is neither, so HeSoLuong's activation is left as
                // it was.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.MucDong))
                {
                    if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.MucDong)].Value.ToString()) && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.MucDong)].Value) > 0)
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HeSoLuong)].Activation = Activation.Disabled;
                    }
                    else
                    {
                        if ((String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.MucDong)].Value.ToString()) || ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.MucDong)].Value) == 0))
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HeSoLuong)].Activation = Activation.AllowEdit;
                        }
                    }
                }
                // HeSoLuong mirrors the rule above and locks or unlocks MucDong.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.HeSoLuong))
                {
                    if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HeSoLuong)].Value.ToString()) && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HeSoLuong)].Value) > 0)
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.MucDong)].Activation = Activation.Disabled;
                    }
                    else
                    {
                        if ((String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HeSoLuong)].Value.ToString()) || ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HeSoLuong)].Value) == 0))
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.MucDong)].Activation = Activation.AllowEdit;
                        }
                    }
                }
                // ML_DK and HSL_DK follow the same rule as MucDong and HeSoLuong: a positive value
                // locks the partner cell.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.ML_DK))
                {
                    if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.ML_DK)].Value.ToString()) && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.ML_DK)].Value) > 0)
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HSL_DK)].Activation = Activation.Disabled;
                    }
                    else
                    {

                        if ((String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.ML_DK)].Value.ToString()) || ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.ML_DK)].Value) == 0))
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HSL_DK)].Activation = Activation.AllowEdit;
                        }
                    }
                }
                // HSL_DK locks or unlocks ML_DK in the same way.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.HSL_DK))
                {
                    if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HSL_DK)].Value.ToString()) && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HSL_DK)].Value) > 0)
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.ML_DK)].Activation = Activation.Disabled;
                    }
                    else
                    {
                        if ((String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HSL_DK)].Value.ToString()) || ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.HSL_DK)].Value) == 0))
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.ML_DK)].Activation = Activation.AllowEdit;
                        }
                    }
                }
                // This runs only when the edited cell is TuThangNam or DenThangNam and holds a
                // non-null, non-DBNull, non-empty value.
                if ((ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.TuThangNam) && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.TuThangNam)].Value != null && !(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.TuThangNam)].Value is DBNull) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.TuThangNam)].Value.ToString()))
                    || (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.DenThangNam) && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.DenThangNam)].Value != null && !(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.DenThangNam)].Value is DBNull) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.DenThangNam)].Value.ToString())))
                {
                    if (ugDanhSach.ActiveCell != null && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                    {
                        // A single digit before the dash is padded and "20" is then prepended, so
                        // "3-24" becomes "03-24" and then "2003-24" before
                        // ConvertStringToDateTime.
                        string st = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.TuThangNam)].Value.ToString();
                        if (st.IndexOf("-") == 1) st = "0" + st;
                        st = "20" + st;
                        DateTime dt = st.ConvertStringToDateTime();
                        // The other month-year cell is read and converted the same way, whichever
                        // of the two was edited, so an empty DenThangNam becomes just "20".
                        string st1 = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(u => u.DenThangNam)].Value.ToString();
                        if (st1.IndexOf("-") == 1) st1 = "0" + st1;
                        st1 = "20" + st1;
                        DateTime dt1 = st1.ConvertStringToDateTime();
                    }
                }
                // ChangeDataRow is called with the active row and d02Change only when it has been
                // assigned.
                if (ugDanhSach.ActiveCell != null)
                {
                    if (ChangeDataRow != null)
                    {
                        ChangeDataRow(ugDanhSach.ActiveRow, d02Change);
                    }
                }
                // After the row callback, a GroupColumn edit also passes the whole grid to
                // ChangeData.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(u => u.GroupColumn))
                {
                    ChangeData(ugDanhSach, d02Change);
                }


            }
            catch (Exception ex)
            {

                // Exceptions are reported through the ShowException extension and not rethrown.
                ex.ShowException();
            }
        }

    }
}
