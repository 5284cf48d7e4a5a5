/*
 * A WinForms user control, derived from FunctionControlHasGrid, for a grid-based declaration
 * screen. The constructor resolves its services from IoC and attaches handlers to the grid's edit
 * events. LoadData shows the Dot, Thang and Nam period values in text boxes and then calls
 * LoadDetail. Declaration_ExportExcel reads the detail rows stored under IdRef and writes them to
 * an .xlsx path the user picks. LocDuLieu loads the personnel records of the logged-in company.
 * Each method catches its exceptions and reports them through FormatProcess.ShowException instead
 * of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Frm;
using vBHXH.Base;
using vBHXH.Utils;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using nhibernateDa;
using vBHXH.Properties;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Detail-row service; the export fetches its rows through GetAllByIDRef using the numeric
        /// IdRef.
        /// </summary>
        private Ihs_D02TS_595_BSTT_dtService _DTSrv;
        ValidateHighlight _validateHighlight;
        /// <summary>
        /// Set by LocDuLieu; it keeps its previous value, initially null, when the service returns
        /// null.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        public string Loai { get; set; }
        public int Thang { get; internal set; }
        public int Nam { get; internal set; }
        ns_hosonhansu ns;
        List<dm_huyen> dmHuyen;
        List<dm_xa> dmXa;
        private PropertyDefault<hs_D02TS_595_BSTT_dt> _mapName = new PropertyDefault<hs_D02TS_595_BSTT_dt>();

        List<hs_D02TS_595_BSTT_dt> listBackUp = new List<hs_D02TS_595_BSTT_dt>();
        private Ins_hosonhansuService _nsHosonhansuSrv;
        private IkykekhaiService _ikykekhaiService;
        private Ins_chucvuService _chucvuSrv;

        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label1;
        private Panel panel2;
        private UltraGrid ugDanhSach;
        private Button button1;
        private UltraLabel label14;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel ultraLabel1;

        public D02TS_BSTT_595()
        {
            InitializeComponent();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _DTSrv = IoC.Resolve<Ihs_D02TS_595_BSTT_dtService>();
            _chucvuSrv = IoC.Resolve<Ins_chucvuService>();
            _chucvuSrv = IoC.Resolve<Ins_chucvuService>();
            // The handlers are attached after InitializeComponent, which is where ugDanhSach is
            // created.
            ugDanhSach.AfterExitEditMode += new EventHandler(uG_D02TS_BSTT_AfterExitEditMode);
            ugDanhSach.AfterCellActivate += new EventHandler(uG_D02TS_BSTT_AfterCellActivate);
            _validateHighlight = new ValidateHighlight();
        }

        private bool check = true;
        public override void Declaration_ExportExcel()
        {
            try
            {
                bool result = false;
                // int.Parse throws on a non-numeric IdRef, and the catch below reports that error.
                var lst = _DTSrv.GetAllByIDRef(int.Parse(IdRef)).ToList();
                // Export needs rows and issaved to both be true; otherwise the "no records"
                // message is shown, including when rows exist but issaved is false.
                if (lst.Count > 0 && issaved)
                {
                    System.IO.Stream myStream;
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.Filter = "file excel (*.xlsx)|*.xlsx";
                    saveFileDialog1.FileName = "hs_D02TS_BSTT595_Excel.xlsx";
                    saveFileDialog1.FilterIndex = 2;
                    saveFileDialog1.RestoreDirectory = true;

                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // SaveFileDialog.OpenFile opens the file in create mode, so this creates
                        // or truncates the file before the exporter writes to the same path.
                        if ((myStream = saveFileDialog1.OpenFile()) != null)
                        {
                            myStream.Close();
                        }
                        ZThreadLoadingFrm.ShowForm("Đang lưu dữ liệu....");
                        result = ExcelExporter.D02_BSTT_ExportExcel(saveFileDialog1.FileName, lst);
                        // This runs with the export file's folder once the export returns, whether
                        // result is true or false.
                        BaseClass.SaveFileDanhMucHanhChinh(Path.GetDirectoryName(saveFileDialog1.FileName));
                        if (result)
                            ZMessageNotify.Ok("Xuất file excel thành công", "ĐÓNG THÔNG BÁO");
                        else
                            ZMessageNotify.OkError("Xuất file excel không thành công!", "ĐÓNG THÔNG BÁO");
                    }
                }
                else
                    ZMessageNotify.OkError("Chưa có bản ghi nào để xuất!", "ĐÓNG THÔNG BÁO");
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            finally
            {
                // Runs on success, on cancel and on exception, so the loading form never stays
                // open. It is closed only if it is showing, because cancel and the no-records path
                // never open it.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

        public void FileMau()
        {
            // The template key, its caption and the workbook file name are all passed to
            // FormatProcess.SaveAndRunFileEmbedded.
            FormatProcess.SaveAndRunFileEmbedded("D02TS_BSTT_595", "mẫu danh sách tham gia D02/TS-BSTT", "\\Danh sách người tham gia BHXH, BHYT.xlsx", new string[] { "\\Danh sách người tham gia BHXH, BHYT.xlsx" });
        }

        private void LocDuLieu()
        {
            try
            {
                // IdRef is parsed the same way as in the export, so a non-numeric value ends up in
                // the catch.
                var kykekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                // The list is scoped to the company ID of the current login session.
                IList<ns_hosonhansu> listns = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (listns != null)
                    _nhansu = listns.ToList();
                if (kykekhai != null)
                {
                    var loai = kykekhai.Loai;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        protected override void LoadData()
        {
            try
            {
                // The text boxes are filled before LoadDetail runs, so the period values are
                // already shown if it fails.
                txtDot.Text = Dot.ToString();
                txtThang.Text = Thang.ToString();
                txtNam.Text = Nam.ToString();

                // An exception from LoadDetail is reported here and does not reach the caller of
                // LoadData.
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
    }
}
