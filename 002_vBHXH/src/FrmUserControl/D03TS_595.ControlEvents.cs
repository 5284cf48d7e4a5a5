/*
 * Handles the control events of the D03TS_595 declaration screen: changes to the group combo
 * (ultraCBNhomDoiTuong), the category combo (ultraCBDoiTuong) and the ultraNSNN amount each
 * recompute values on the rows of the ugDanhSach grid. A group change is a two-step exchange of
 * shared state. BeforeDropDown saves the current group in `value` and sets `change`.
 * SelectionChanged then asks for confirmation when the grid already holds named rows, puts the
 * saved group back on cancel, and refills the category combo with that group's categories. The
 * toolbar buttons only pass command names to `_event`. Importing from personnel records opens a
 * linking dialog and then reads from it behind a loading form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Finds the members in DBThanhVienTemp whose MaThanhVien equals the row's MaNhanSu and
        /// writes the paid amount, complete status, received and paid amounts, current user and
        /// time onto each one; it returns nothing, so any effect is seen through the objects held
        /// in the dictionary.
        /// </summary>
        private void UpdateGiaDinh(hs_D03TS_595_dt d03, Dictionary<string, ThanhVien_595> DBThanhVienTemp,
            Dictionary<int, ns_hosonhansu_GiaDinh> DBGiaDinhTemp)
        {
            // When no member matches, the list is empty and nothing is written.
            var listThanhVien = DBThanhVienTemp.Values.Where(p => p.MaThanhVien == d03.MaNhanSu).ToList();
            List<ns_hosonhansu_GiaDinh> listGiaDinh = new List<ns_hosonhansu_GiaDinh>();
            if (listThanhVien.Count > 0)
            {
                listThanhVien.ForEach(p =>
                {
                    p.SoTienDaDong = d03.YBTuNguyen;
                    // The status is stored as an integer; for an enum, GetHashCode yields the
                    // member's underlying value.
                    p.TrangThai = CheckEnumD03TS595.Trang_Thai_Hoan_Thien.GetHashCode();
                    p.ThucThu = d03.ThuMetTruoc;
                    p.ThucChi = d03.ChiMeTruocGhiTang;
                    p.NguoiCapNhat = DangNhap.TenTaiKhoan;
                    p.NgayCapNhat = DateTime.Now;
                });
            }
        }

        private void ultraCBDoiTuong_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the label and the calculation-method combo together and clears the
        /// combo's value in both cases, so hiding it never leaves an old choice behind.
        /// </summary>
        private void HideHinhThucTinh(bool status)
        {
            ultraLabel5.Visible = status;
            ultraCBHinhThucTinh.Visible = status;
            ultraCBHinhThucTinh.Clear();
        }

        private void ultraNhomDoiTuong_ValueChanged(object sender, EventArgs e)
        {
            // An empty group does nothing here, so the category combo and the rows keep their
            // current state.
            if (ultraCBNhomDoiTuong.Value.IsNotNullOrEmpty())
            {
                ValidateHighlight.HighlightDelete(ultraCBNhomDoiTuong);
                var value = ultraCBNhomDoiTuong.Value.ToInt();
                // Groups 1, 2, 4 and any other number hide the calculation-method combo; only
                // group 3 shows it.
                if (value == 1)
                {
                    HideHinhThucTinh(false);
                    // Group 1 sets a fixed NSNN amount, and that change runs
                    // ultraNSNN_ValueChanged, which recomputes every row with Loai > 0.
                    ultraNSNN.Value = 239520;
                }
                else if (value == 2)
                {
                    HideHinhThucTinh(false);
                }
                else if (value == 3)
                {
                    // Show() is used here instead of HideHinhThucTinh(true), so an existing method
                    // choice is not cleared.
                    ultraLabel5.Show();
                    ultraCBHinhThucTinh.Show();
                }
                else if (value == 4)
                {
                    HideHinhThucTinh(false);
                }
                else
                {
                    HideHinhThucTinh(false);
                }

                // If no row has a name, the category text is cleared without a prompt. A DBNull
                // name reads as null, and null != "" is true, so such a row counts as having a
                // name.
                var hasValue = false;
                _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                foreach (var row in _tableNhanSu.AsEnumerable().Where(row => row.Field<string>(_mapName.NameProperty(x => x.HoTen)) != ""))
                {
                    hasValue = true;
                    break;
                }

                if (!hasValue)
                {
                    ultraCBDoiTuong.Text = "";
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Looks up the coverage level (MucHuong) for the chosen category code and writes it into
        /// the MucHuongBHYT cell of every row with Loai &gt; 0. Clearing the category empties
        /// _valueMucHuong but leaves the rows' cells as they were.
        /// </summary>
        private void ultraCBDoiTuong_ValueChanged(object sender, EventArgs e)
        {
            if (ultraCBDoiTuong.Value.IsNotNullOrEmpty())
            {
                ValidateHighlight.HighlightDelete(ultraCBDoiTuong);
                _valueMucHuong = GetMucHuongByMaDoiTuong(ultraCBDoiTuong.Value.ToString());
                foreach (var row in ugDanhSach.Rows.Where(p => p.Cells[_mapName.NameProperty(x => x.Loai)].Value.ToInt() > 0))
                {
                    row.Cells[_mapName.NameProperty(p => p.MucHuongBHYT)].Value = _valueMucHuong;
                }
            }
            else
            {
                _valueMucHuong = String.Empty;
            }
        }


        /// <summary>
        /// Returns the key of the first entry whose value contains the code, in the map's
        /// enumeration order; when no entry contains it, the result is an empty string.
        /// </summary>
        private string GetMucHuongByMaDoiTuong(string maDoiTuong)
        {
            foreach (var pair in CaseClass.mapMucHuongBHYT_DoiTuong)
            {
                if (pair.Value.Contains(maDoiTuong))
                {
                    return pair.Key;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Records the group that is selected before the list opens and arms `change`, which
        /// SelectionChanged needs before it prompts. With no group selected, `change` stays as it
        /// was and no prompt follows.
        /// </summary>
        private void ultraCBNhomDoiTuong_BeforeDropDown(object sender, CancelEventArgs e)
        {
            if (ultraCBNhomDoiTuong.Value.IsNotNullOrEmpty())
            {
                value = ultraCBNhomDoiTuong.Value.ToString();
                change = true;
            }
        }

        #region Lấy từ hồ sơ nhân sự vào

        /// <summary>
        /// The buttons pass fixed command names to the `_event` handler, which carries out the
        /// work.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event.Invoke("Delete_Buy");
        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            _event.Invoke("FillDataInTable");
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            _event.Invoke("CopyToClipBoard");
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            _event.Invoke("SaveToExcelFile");
        }

        /// <summary>
        /// Hàm láy dữ liệu từ Hồ sơ nhân sự vào tờ khai D03
        /// </summary>
        public void GetDataFromPersonnelProfile()
        {
            try
            {
                // The linking dialog is modal, so the loading form only appears after the user
                // closes it; LayDuLieu_HSNS then reads the closed form's data before it is
                // disposed.
                var frm = new vBHXH.Frm.FrmLinkDataHSNS_D03595(true);
                frm.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Lấy dữ liệu", this.ParentForm.Handle);
                LayDuLieu_HSNS(frm);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            finally
            {
                // Runs on success and on error alike, so the loading form never stays open after
                // an exception.
                ZThreadLoadingFrm.CloseForm();
            }
        }

        #endregion

        /// <summary>
        /// On every non-empty NSNN change, each row with Loai &gt; 0 reloads its object values and
        /// then recomputes the amount due, in that order.
        /// </summary>
        private void ultraNSNN_ValueChanged(object sender, EventArgs e)
        {
            if (ultraNSNN.Value.IsNotNullOrEmpty())
            {
                foreach (var row in ugDanhSach.Rows.Where(p => p.Cells[_mapName.NameProperty(x => x.Loai)].Value.ToInt() > 0))
                {
                    LoadObject(row, false);
                    TinhSoTienPhaiDong(row);
                }
            }
        }

        private void UltraCBHinhThucTinh_ValueChanged(object sender, EventArgs e)
        {
            if (ultraCBHinhThucTinh.Visible)
            {
            }
        }

        private void UltraLabel6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the guidance text for the selected group; groups 2 and 4 show an empty message,
        /// other numbers say there is no guidance, and an empty group asks the user to pick one.
        /// </summary>
        private void UltraHuongDan_Click(object sender, EventArgs e)
        {
            string h1 =
                "Là người đang thường trú tại 03 thôn vùng Sùng A Tở, xã Bản Phùng (thôn Bản Nhiu, thôn Tả Phìn và thôn Bản Lướt), huyện Hoàng Su Phì.\n" +
                "+ Mức đóng: 60.000 đồng/người/năm\n";
            string h2 = "";
            string h3 = "- Ban chỉ huy Bộ đội biên phòng tỉnh:\n" +
                        "+ Trường hợp Mua + Gia hạn conWf bSpF: 12.200 đồng/tháng/người\n" +
                        "+ Trường hợp Gia hạn: 9.000 đồng/tháng/người;\n" +
                        "- UBND phường Minh Xuân:\n" +
                        "+ Trường hợp Mua:120.400 đồng/người/12 tháng\n" +
                        "+ Trường hợp Gia hạn: 100.000 đồng/người/12 tháng.";
            string h4 = "";
            string h5 = "Hãy chọn Nhóm đối tượng.";
            if (ultraCBNhomDoiTuong.Value.IsNotNullOrEmpty())
            {
                if (ultraCBNhomDoiTuong.Value.ToInt() == 1)
                {
                    MessageBox.Show(h1, txtConstant_D03.BatBuoc, MessageBoxButtons.OK);
                }
                else if (ultraCBNhomDoiTuong.Value.ToInt() == 2)
                {
                    MessageBox.Show(h2, txtConstant_D03.BatBuoc, MessageBoxButtons.OK);
                }
                else if (ultraCBNhomDoiTuong.Value.ToInt() == 3)
                {
                    MessageBox.Show(h3, txtConstant_D03.BatBuoc, MessageBoxButtons.OK);
                }
                else if (ultraCBNhomDoiTuong.Value.ToInt() == 4)
                {
                    MessageBox.Show(h4, txtConstant_D03.BatBuoc, MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("Không có hướng dẫn cho loại này!", txtConstant_D03.BatBuoc, MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show(h5, txtConstant_D03.BatBuoc, MessageBoxButtons.OK);
            }
        }

        private void ultraNguonDong_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when BeforeDropDown armed `change`. It asks to confirm a group switch when the
        /// grid has named rows, then rebuilds the category list and recomputes the editable rows
        /// for the new group.
        /// </summary>
        private void ultraCBNhomDoiTuong_SelectionChanged(object sender, EventArgs e)
        {
            if (change)
            {
                var hasValue = false;
                _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                // A row counts as existing data when its name (HoTen) is not an empty string;
                // the check stops at the first such row.
                foreach (var row in _tableNhanSu.AsEnumerable().Where(row => row.Field<string>(_mapName.NameProperty(x => x.HoTen)) != ""))
                {
                    hasValue = true;
                    break;
                }

                // The confirmation only appears when at least one row has a name; an empty grid
                // switches groups without asking.
                if (hasValue)
                {
                    string h1 =
                        "Là người đang thường trú tại 03 thôn vùng Sùng A Tở, xã Bản Phùng (thôn Bản Nhiu, thôn Tả Phìn và thôn Bản Lướt), huyện Hoàng Su Phì.\n" +
                        "+ Mức đóng: 60.000 đồng/người/năm\n";
                    string h2 = "";
                    string h3 = "- Ban chỉ huy Bộ đội biên phòng tỉnh:\n" +
                                "+ Trường hợp Mua + Gia hạn conWf bSpF: 12.200 đồng/tháng/người\n" +
                                "+ Trường hợp Gia hạn: 9.000 đồng/tháng/người;\n" +
                                "- UBND phường Minh Xuân:\n" +
                                "+ Trường hợp Mua:120.400 đồng/người/12 tháng\n" +
                                "+ Trường hợp Gia hạn: 100.000 đồng/người/12 tháng.";
                    string h4 = "";
                    if (ultraCBNhomDoiTuong.Value.ToInt() == 1)
                    {
                        // The group's guidance text is placed into the ThongBaoDoiSangNhom
                        // message. OK clears the chosen category. Cancel puts back the group saved
                        // in BeforeDropDown, and `change` is cleared first so that, should that
                        // assignment raise this event again, no second prompt appears.
                        if (MessageBox.Show(string.Format(txtConstant_D03.ThongBaoDoiSangNhom, h1),
                                txtConstant_D03.BatBuoc, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            change = true;
                            ultraCBDoiTuong.Text = "";
                        }
                        else
                        {
                            change = false;
                            ultraCBNhomDoiTuong.Value = value;
                        }
                    }
                    else if (ultraCBNhomDoiTuong.Value.ToInt() == 2)
                    {
                        if (MessageBox.Show(string.Format(txtConstant_D03.ThongBaoDoiSangNhom, h2),
                                txtConstant_D03.BatBuoc, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            change = true;
                            ultraCBDoiTuong.Text = "";
                        }
                        else
                        {
                            change = false;
                            ultraCBNhomDoiTuong.Value = value;
                        }
                    }
                    else if (ultraCBNhomDoiTuong.Value.ToInt() == 3)
                    {
                        if (MessageBox.Show(string.Format(txtConstant_D03.ThongBaoDoiSangNhom, h3),
                                txtConstant_D03.BatBuoc, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            change = true;
                            ultraCBDoiTuong.Text = "";
                        }
                        else
                        {
                            change = false;
                            ultraCBNhomDoiTuong.Value = value;
                        }
                    }
                    else if (ultraCBNhomDoiTuong.Value.ToInt() == 4)
                    {
                        if (MessageBox.Show(string.Format(txtConstant_D03.ThongBaoDoiSangNhom, h4),
                                txtConstant_D03.BatBuoc, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            change = true;
                            ultraCBDoiTuong.Text = "";
                        }
                        else
                        {
                            change = false;
                            ultraCBNhomDoiTuong.Value = value;
                        }
                    }
                    else
                    {
                        // Group numbers without guidance switch without a prompt and clear the
                        // category.
                        change = true;
                        ultraCBDoiTuong.Text = "";
                    }
                }

                // The flag is reset on every path, so a later prompt needs another BeforeDropDown.
                change = false;
            }

            // The category list is filtered by MaNhomKCB against the group number as a string; an
            // empty group converts to the number 0 before the comparison.
            var listDTFilter = listDT.Where(p =>
                p.MaNhomKCB == ultraCBNhomDoiTuong.Value.ToInt().ToString()).ToList();
            // ToList never returns null; an empty match, such as a group with no categories,
            // leaves the category combo with no data source.
            if (listDTFilter != null && listDTFilter.Count() > 0)
            {
                // Shows the kind's name and keeps its code, which the checks and the save read.
                CaseClass.CreateUltraCombo(ultraCBDoiTuong, listDTFilter, nameof(dm_KhoiKCB.Ten_KhoiKCB), nameof(dm_KhoiKCB.Ma_KhoiKCB));
                // The category can be typed, and suggestions match any part of the name.
                this.ultraCBDoiTuong.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                this.ultraCBDoiTuong.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                this.ultraCBDoiTuong.DataSource = null;
            }

            // For each row that IsColumnEdit accepts, the group-dependent fields load before the
            // object values, and the form is then marked unsaved.
            if (ultraCBNhomDoiTuong.Value.IsNotNullOrEmpty())
            {
                foreach (var row in ugDanhSach.Rows)
                {
                    if (CheckEnumD03TS595.IsColumnEdit(row))
                    {
                        LoadFollowObject(row);
                        LoadObject(row, false);
                    }
                }
                issaved = false;
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
