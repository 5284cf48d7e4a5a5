/*
 * Fills this declaration control's personnel grid from chosen record codes, keeps its cascading
 * address and hospital cells consistent, and exports the saved detail records to Excel.
 * LayDuLieu_HSNS takes the codes collected by an FrmLinkDataHSNS_TK01 form and looks each one up
 * through the personnel service. It copies the first match into a new row of the grid's DataTable,
 * then rebinds the grid and calls Stt(). Declaration_ExportExcel loads the detail and member lists
 * for IdRef, asks for a target file, and passes both lists to ExcelExporter.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using System.IO;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        #region Private Function

        private void LayDuLieu_HSNS(FrmLinkDataHSNS_TK01 frmLinkDataHSNS_TK01)
        {
            try
            {
                // i advances for every entry, including empty codes and codes with no match, so
                // each row is inserted at its code's position in the list. For example, codes [A,
                // "", C] insert A at index 0 and C at index 2; DataRowCollection.InsertAt appends
                // when the index is past the end.
                int i = 0;
                var  listmahsns =frmLinkDataHSNS_TK01.listhsns;
                if (listmahsns.Count>0)
                {
                    foreach (var maHsns in listmahsns)
                    {
                        if (maHsns != null && !String.IsNullOrEmpty(maHsns))
                        {
                            // The table is re-read from the grid on each pass, and the cast
                            // requires the grid to be bound to a DataTable.
                            _tableNhanSu=(DataTable) ugDanhSach.DataSource;
                            DataRow row = _tableNhanSu.NewRow();
                            //LinkData//
                            var tempList = _nsHosonhansuSrv.GetNVbyMa(maHsns);
                            if (tempList != null)
                            {
                                // When a code matches several records, only the first is used.
                                ns = tempList.FirstOrDefault();
                                if (ns != null)
                                {
                                    row[_mapName.NameProperty(p => p.HoTen)] = ns.HovaTen;
                                    row[_mapName.NameProperty(p => p.MaSoBHXH)] = ns.MaSoBHXH ?? "";
                                    // A null birth date is stored as DBNull.Value so the cell
                                    // reads as empty.
                                    row[_mapName.NameProperty(p => p.NgaySinh)] = ns.NgaySinh == null ? DBNull.Value : (object)ns.NgaySinh;
                                    row[_mapName.NameProperty(p => p.CCNS)] = ns.CCNS;
                                    ////---Tên Dân tộc---////
                                    row[_mapName.NameProperty(p => p.DanToc)] = ns.DanToc;
                                    row[_mapName.NameProperty(p => p.GioiTinh)] = ns.GioiTinh;
                                    row[_mapName.NameProperty(p => p.QuocTich)] = ns.QuocTich ?? "";

                                    row[_mapName.NameProperty(p => p.MaTinh_KS)] = ns.KhaiSinhTinhThanh ?? "";
                                    row[_mapName.NameProperty(p => p.MaHuyen_KS)] = ns.KhaiSinhQuanHuyen ?? "";
                                    row[_mapName.NameProperty(p => p.MaXa_KS)] = ns.KhaiSinhPhuongXa ?? "";
                                    row[_mapName.NameProperty(p => p.CMND)] = ns.CMT;
                                    //Địa chỉ//
                                    row[_mapName.NameProperty(p => p.MaTinh_NN)] = ns.DiaChiTinhThanh ?? "";
                                    row[_mapName.NameProperty(p => p.MaHuyen_NN)] = ns.DiaChiQuanHuyen ?? "";
                                    row[_mapName.NameProperty(p => p.MaXa_NN)] = ns.DiaChiPhuongXa ?? "";
                                    row[_mapName.NameProperty(p => p.DiaChi_NN)] = ns.DiaChi ?? "";
                                    //Mã tỉnh Nơi KCB//
                                    row[_mapName.NameProperty(p => p.MaTinh_BV)] = ns.TinhThanhNoiKCB ?? "";
                                    row[_mapName.NameProperty(p => p.Ma_BV)] = ns.NoiKhamChuaBenh ?? "";
                                    row[_mapName.NameProperty(p => p.Ten_ChaMe_GiamHo)] = ns.NguoiGiamHo ?? "";
                                    row[_mapName.NameProperty(p => p.MaHo_GiaDinh)] = ns.MaSoHoGiaDinh ?? "";
                                    row[_mapName.NameProperty(p => p.DienThoaiLH)] = ns.SoDienThoai_ChuHo ?? "";
                                    row[_mapName.NameProperty(p => p.Email_LH)] = ns.Email ?? "";

                                    // The isAdd column receives the string "True", not a boolean.
                                    row["isAdd"] = "True"; 
                                    _tableNhanSu.Rows.InsertAt(row, i);
                                }
                            }
                        }
                        i = i + 1;
                    }
                    // The same table is rebound so the grid shows the inserted rows.
                    ugDanhSach.DataSource = _tableNhanSu;
                    Stt();
                }
                // The form's list is emptied after use, even when it had no codes, so a later call
                // does not add the same codes again.
                listmahsns.Clear();
            }
            catch (Exception err2)
            {
                FormatProcess.ShowException(err2);
            }
        }
        /// <summary>
        /// Changing a higher-level choice blanks the cells that depend on it. A province change
        /// clears district and ward in the same group, a district change clears the ward, and a
        /// MaTinh_BV change clears Ma_BV.
        /// </summary>
        private void uG_TK01_595_CellListSelect(object sender, CellEventArgs e)
        {
            var str_ColumnName = e.Cell.Column.Key;
            ValueList valueList = new ValueList();
            switch (str_ColumnName)
            {
                case "MaTinh_KS":
                    e.Cell.Row.Cells["MaHuyen_KS"].Value = "";
                    e.Cell.Row.Cells["MaXa_KS"].Value = "";
                    break;
                case "MaHuyen_KS":
                    e.Cell.Row.Cells["MaXa_KS"].Value = "";
                    break;
                case "MaTinh_NN":
                    e.Cell.Row.Cells["MaHuyen_NN"].Value = "";
                    e.Cell.Row.Cells["MaXa_NN"].Value = "";
                    break;
                case "MaHuyen_NN":
                    e.Cell.Row.Cells["MaXa_NN"].Value = "";
                    break;
                case "MaTinh_BV":
                    e.Cell.Row.Cells["Ma_BV"].Value = "";
                    break;
            }
        }
       
        #endregion
        #region public function
        public override void Declaration_ExportExcel()
        {
            try
            {
                var Kiemtra = false;
                // Int32.Parse throws if IdRef is not numeric; the catch below shows that error.
                var lst_TK01Ts595Dt = _hstk01Service.GetAll_hs_TK01TS_595_dt_ByIDRef(Int32.Parse(IdRef)).ToList();
                var lst_Tv = _thanhvienSrv.GetListByIdRef(Int32.Parse(IdRef));

                if (lst_TK01Ts595Dt.Count > 0)
                {
                    SaveFileDialog saveDia = new SaveFileDialog();
                    saveDia.Filter = "Excel|*.xlsx";
                    saveDia.FilterIndex = 2;
                    saveDia.RestoreDirectory = true;
                    // Dot, Thang and Nam are joined without separators. For example, 1, 3 and 2024
                    // give "TK01b-TS 132024-595".
                    saveDia.FileName = "TK01b-TS " + _kykekhai.Dot + _kykekhai.Thang + _kykekhai.Nam + "-595";
                    if (saveDia.ShowDialog() == DialogResult.OK)
                    {
                        Stream stm;
                        // Opening and closing the stream creates or empties the chosen file before
                        // the exporter writes to it.
                        if ((stm = saveDia.OpenFile()) != null)
                        {
                            stm.Close();
                        }

                        // The loading form is closed in the finally block, whether the export
                        // succeeds, fails or throws.
                        ZThreadLoadingFrm.ShowForm("Đang xuất dữ liệu");
                        Kiemtra = ExcelExporter.TK01_ExportExcel(saveDia.FileName, lst_TK01Ts595Dt, lst_Tv);
                        // The folder of the chosen file is passed to
                        // BaseClass.SaveFileDanhMucHanhChinh, and this happens even when the
                        // export reports failure.
                        BaseClass.SaveFileDanhMucHanhChinh(Path.GetDirectoryName(saveDia.FileName));
                        if (Kiemtra)
                            ZMessageNotify.Ok("Xuất dữ liệu thành công.", "Thông báo");
                        else
                            ZMessageNotify.OkError("Xuất dữ liệu không thành công.", "Thông báo");
                    }
                    // Returning here, even after a cancelled dialog, means the message below
                    // appears only when IdRef has no detail records.
                    return;
                }
                ZMessageNotify.OkError("He thong tu dong giai phong dung luong bo nho cho ton tai. Vui long chon lai file!", "Chu y");
            }
            catch (Exception err)
            {
                FormatProcess.ShowException(err);
            }
            finally
            {
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }

        }
        #endregion
    }
}
