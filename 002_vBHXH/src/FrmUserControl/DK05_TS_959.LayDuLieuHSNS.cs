/*
 * Handles input and data import for the DK05_TS_959 declaration grid: it caps a text box at 250
 * characters, passes a button click to the ChangeData handler, and fills the grid from staff
 * records. The import opens a link dialog modally, shows a loading form, then takes the dialog's
 * list of codes and section number. It looks each code up through _nsHosonhansuSrv and inserts a
 * new row into the grid's DataTable at the start of that section, then calls Stt(). Errors go to
 * FormatProcess.ShowException, and the loading form is closed in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateDa;
using System.Collections.Generic;
using PerpetuumSoft.Reporting.Data;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {

        private void txtDoiTuongThamGia_ValueChanged(object sender, EventArgs e)
        {
            // Text over 250 characters triggers a notice and is cut to its first 250. Setting Text
            // raises this handler again, but the length is then 250, so it does not repeat.
            if (txtDoiTuongThamGia.Text.Length > 250)
            {
                MessageBox.Show("Nếu thuộc 01 trong 06 trường hợp sau: ghi tên khoản hỗ trợ cụ thể; thời gian phát sinh công việc hoặc thời gian thử việc; thời gian hưởng trợ cấp ốm đau, thai sản, dưỡng sức phục hồi và trợ cấp khi sinh con; Thời gian hưởng trợ cấp tai nạn lao động; Nếu đang đóng BHXH bắt buộc hoặc đóng BHTN nhưng được đóng BHXH tự nguyện thì ghi 'Tham gia BHXH tự nguyện'; Nếu thuộc hộ gia đình nghèo, cận nghèo thì ghi 'Hộ nghèo, Hộ cận nghèo'; Nếu thuộc đối tượng là thân nhân thì ghi 'Người phụ thuộc'", "Thông báo", MessageBoxButtons.OK);
                txtDoiTuongThamGia.Text = txtDoiTuongThamGia.Text.Substring(0, 250);
            }
        }

        private void btnLayDuLieu_HSNS_Click(object sender, EventArgs e)
        {
            // With no handler attached, the click does nothing.
            if(ChangeData != null)
              ChangeData(uG_DK05TS_959, DK05Change);
           
        }
       

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                var frmLinkDataHSNS_ToKhai = new FrmLinkDataHSNS_ToKhai();
                // ShowDialog blocks until the user closes the dialog, so listhsns and STTVungDL
                // are read only after the choice is made.
                frmLinkDataHSNS_ToKhai.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang kết nối, vui lòng đợi...", this.ParentForm.Handle);
                LayDuLieu_HSNS(frmLinkDataHSNS_ToKhai);
                frmLinkDataHSNS_ToKhai.Dispose();

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
            finally
            {
                // Runs whether or not the import threw, so the loading form never stays open after
                // an error.
                ZThreadLoadingFrm.CloseForm();
            }
        }

        private void LayDuLieu_HSNS(FrmLinkDataHSNS_ToKhai frmLinkDataHSNS_ToKhai)
        {
            try
            {
                // begin is the grid index where the next imported row goes, and it advances by one
                // per row.
                int begin = 0;
                List<string> listhsns = frmLinkDataHSNS_ToKhai.listhsns;
                int stt = frmLinkDataHSNS_ToKhai.STTVungDL;
                // Needs at least one code and a nonzero section number. The list is still cleared
                // below in either case.
                if (listhsns.Count > 0 && stt != 0)
                {
                    int row1 = 0;
                    // Finds the first row of the chosen section by its row kind (STT). If no row
                    // matches, begin stays 0 and rows go to the top of the grid.
                    for (int i = 0; i < uG_DK05TS_959.Rows.Count; i++)
                    {
                        // int.Parse throws on a non-numeric STT cell. The catch below shows that
                        // error and no rows are inserted.
                        if (int.Parse(uG_DK05TS_959.Rows[i].Cells["STT"].Value.ToString()) == stt)
                        {
                            // A matching row with a non-empty Stt cell keeps its place, and rows
                            // start after it. For example, a match at index 3 gives begin 4. If
                            // the cell is empty, rows start at 3.
                            if (uG_DK05TS_959.Rows[i].Cells["Stt"].Value.ToString() != "")
                            {
                                begin = i + 1;
                            }
                            else
                            {
                                begin = i;
                            }
                            break;
                        }
                       
                    }
                    foreach (var item in listhsns)
                    {
                        // Skips null or empty codes, so they add no rows.
                        if (item != null && !String.IsNullOrEmpty(item))
                        {
                            
                            var lst = _nsHosonhansuSrv.GetNVbyMa(item);

                            if (lst != null)
                            {
                                // Reads the grid's current DataTable, so rows go straight into the
                                // table bound to the grid.
                                _tableNhanSu = (DataTable)uG_DK05TS_959.DataSource;
                                ns = (lst.ToList()).FirstOrDefault();
                                var drNhanSu = _tableNhanSu.NewRow();
                                drNhanSu[_mapName.NameProperty(p => p.SoDinhDanh)] = ns.MaSoBHXH;
                                drNhanSu[_mapName.NameProperty(p => p.CT02)] = ns.Ma;
                                drNhanSu[_mapName.NameProperty(p => p.Chame)] = ns.NguoiGiamHo;
                                drNhanSu[_mapName.NameProperty(p => p.CMT)] = ns.CMT;
                                drNhanSu[_mapName.NameProperty(p => p.QuocTich)] = ns.QuocTich;
                                drNhanSu[_mapName.NameProperty(p => p.Tinh_HK)] = ns.HoKhauTinhThanh;
                                drNhanSu[_mapName.NameProperty(p => p.Huyen_HK)] = ns.HoKhauQuanHuyen;
                                drNhanSu[_mapName.NameProperty(p => p.Xa_HK)] = ns.HoKhauPhuongXa;
                                drNhanSu[_mapName.NameProperty(p => p.Tinh_KS)] = ns.KhaiSinhTinhThanh;
                                drNhanSu[_mapName.NameProperty(p => p.Huyen_KS)] = ns.KhaiSinhQuanHuyen;
                                drNhanSu[_mapName.NameProperty(p => p.Xa_KS)] = ns.KhaiSinhPhuongXa;
                                drNhanSu[_mapName.NameProperty(p => p.DiaChi_HK)] = ns.HoKhau;
                                drNhanSu[_mapName.NameProperty(p => p.DiaChi_LH)] = ns.DiaChi;
                                drNhanSu[_mapName.NameProperty(p => p.Mabv)] = ns.NoiKhamChuaBenh;
                                drNhanSu[_mapName.NameProperty(p => p.Tinhbv)] = ns.TinhThanhNoiKCB;
                                drNhanSu[_mapName.NameProperty(p => p.NgaySinh)] = ns.NgaySinh;
                                drNhanSu["STT"] = stt.ToString();
                                // Each imported row gets its own new Guid in the MapTK01 column.
                                drNhanSu[_mapName.NameProperty(p => p.MapTK01)] = Guid.NewGuid();

                                // Gender is written only when its string form is non-empty.
                                if (!string.IsNullOrEmpty(ns.GioiTinh.ToString()))
                                {
                                    drNhanSu[_mapName.NameProperty(p => p.GioiTinh)] = ns.GioiTinh;
                                }
                                if (!string.IsNullOrEmpty(ns.QuocTich))
                                {
                                    drNhanSu[_mapName.NameProperty(p => p.QuocTich)] = ns.QuocTich;
                                }

                                // Inserting at begin and then incrementing keeps the dialog's
                                // order. For example, with begin 4 and three codes, the rows land
                                // at 4, 5 and 6.
                                _tableNhanSu.Rows.InsertAt(drNhanSu, begin);
                                begin++;
                            }
                        }
                    }
                    // Binds the table to the grid again, then calls Stt().
                    uG_DK05TS_959.DataSource = _tableNhanSu;
                    Stt();

                }
                // Empties the dialog's list after the import, so the same codes are not read
                // again.
                listhsns.Clear();

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }


        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose, then lets the base
            // class dispose itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
