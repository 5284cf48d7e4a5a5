/*
 * Partial form class that forwards button clicks by name to _event, exports the declaration's
 * detail rows and member list to an Excel file, and enables or disables dependent date cells in
 * grid rows. Export reads both lists for the current IdRef and then runs a save dialog, a loading
 * form, the exporter and a notice. The finally block closes the loading form.
 * ConfigNganhNgheDocHai and ConfigByLoaiHopDong each read one controlling cell through _mapName
 * and then either lock and clear their date cells or make them editable again.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vBHXH;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            // Each click handler passes only a fixed string naming its button, so whatever handles
            // _event tells the buttons apart by that string.
            _event.Invoke("btnSaoChep");
        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnNapDuLieu");
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnXoa");
        }

      

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            _event.Invoke("ultraButton1");
        }

        public override void Declaration_ExportExcel()
        {
            try
            {
                bool isFinishExport = false;
                // int.Parse throws if IdRef is not numeric; the catch below reports that through
                // ShowException.
                List<hs_D02TS_595_dt> dataDT = _hsD02Ts595DTSrv.GetAll_ByIDRef(int.Parse(IdRef));
                List<ThanhVien_595> dataTv = _thanhvienSrv.GetListByIdRef( int.Parse(IdRef));

                // Only the detail rows decide whether export goes ahead; an empty member list
                // still exports.
                if (dataDT.Count>0)
                {
                    //Tiến hành EXportToExcel
                    var saveFileDialog = new SaveFileDialog
                    {
                        Filter = @"Excel files (*.xlsx)|*.xlsx",
                        FilterIndex = 2,
                        RestoreDirectory = true,
                        FileName = @"TSTK01_595_" + _kykekhai.Dot.ToString("00") + _kykekhai.Thang.ToString("00") + _kykekhai.Nam + @"_"
                    };

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates or truncates the chosen file, and the stream is closed
                        // straight away so the file is not held open while the exporter writes to
                        // the same path.
                        var myStream = saveFileDialog.OpenFile();
                        if ((myStream != null))
                        {
                            myStream.Close();
                        }
                        //Hiện thanh tiến trình
                        ZThreadLoadingFrm.ShowForm(@"Đang in...", 0);
                        isFinishExport = ExcelExporter.D02_ExportExcel(saveFileDialog.FileName, dataDT, dataTv, isD02Tk01);
                        //Lưu đường dẫn vào danh mục
                        BaseClass.SaveFileDanhMucHanhChinh(System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
                        ZMessageNotify.Ok("Xuất Excel Tờ khai điều chỉnh D02-TS thành công!", MainResource.textCaption);
                       
                    }
                }
                else
                {
                    ZMessageNotify.OkError(@"Chưa tác động tới Dữ liệu. Vui lòng kiểm tra lại danh sách tờ khai điều chỉnh?", MainResource.textCaption);
                }

            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                // Runs on success, on a cancelled dialog and after an exception, so the loading
                // form is never left open.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

        private void ConfigNganhNgheDocHai(UltraGridRow row)
        {
            var e = row.Cells;
            var mapname = _mapName;

            bool Value;
            Value = ConvertProcess.ToBool(e[mapname.NameProperty(x => x.NganhNgheDocHai)].Value);

            if (Value == false)
            {
                e[mapname.NameProperty(x => x.TuNgayDocHai)].Activation = Activation.Disabled;
                e[mapname.NameProperty(x => x.DenNgayDocHai)].Activation = Activation.Disabled;
                // Clearing to DBNull keeps stale dates from staying in a row whose flag was turned
                // off.
                e[mapname.NameProperty(x => x.TuNgayDocHai)].Value = DBNull.Value;
                e[mapname.NameProperty(x => x.DenNgayDocHai)].Value = DBNull.Value;
            }
            else
            {
                e[mapname.NameProperty(x => x.TuNgayDocHai)].Activation = Activation.AllowEdit;
                e[mapname.NameProperty(x => x.DenNgayDocHai)].Activation = Activation.AllowEdit;
            }
        }

        private void ConfigByLoaiHopDong(UltraGridRow row)
        {
            var e = row.Cells;
            var mapname = _mapName;

            bool Value;
            // The flag is false only when the cell's text is exactly "2". A value of 2 gives "2"
            // and locks the end date, while an empty or null cell gives "" and leaves it editable.
            Value = Convert.ToString(e[mapname.NameProperty(x => x.LoaiHDLD)].Value) == "2" ? false : true;

            if (Value == false)
            {
                e[mapname.NameProperty(x => x.DenNgayHDLD)].Activation = Activation.Disabled;
                e[mapname.NameProperty(x => x.DenNgayHDLD)].Value = DBNull.Value;
            }
            else
            {
                e[mapname.NameProperty(x => x.DenNgayHDLD)].Activation = Activation.AllowEdit;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components !=null))
            {
                // Follows the designer dispose pattern: owned components are released only on an
                // explicit dispose, and base.Dispose always runs.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
