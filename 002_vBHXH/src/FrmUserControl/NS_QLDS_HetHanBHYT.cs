/*
 * Lists staff whose health insurance card expiry comes before a date the user picks, and exports
 * that list to Excel. The view button calls LoadDetail, which takes the records from Get_Alls for
 * the current company ID and filters them by comparing each parsed expiry string with the picker
 * value. For each match it looks up province and hospital names, fills a fresh table shaped by
 * GetTable, and binds it to the grid. The grid's InitializeLayout handler then sets captions and
 * widths and disables every column, so the list is read-only; F12 or the export button hands the
 * grid to KetXuatBaoCao.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class NS_QLDS_HetHanBHYT : BaseGridNhanSu
    {
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        /// <summary>
        /// Template key passed to KetXuatBaoCao on export; it matches the control's name.
        /// </summary>
        private const string Key_MauKetXuat = "NS_QLDS_HetHanBHYT";
        /// <summary>
        /// Replaced on every LoadDetail that reaches the service call, so it holds the last fetched
        /// list, not just the filtered rows.
        /// </summary>
        private IList<ns_hosonhansu> _danhsachhs = new List<ns_hosonhansu>();
        private readonly Idm_benhvienService _benhvien;
        private IList<string> _list = new List<string>();
        private readonly Idm_tinhService _tinh;
        /// <summary>
        /// Services are resolved through IoC after InitializeComponent; LoadDetail needs all three.
        /// </summary>
        public NS_QLDS_HetHanBHYT()
        {
            InitializeComponent();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _benhvien = IoC.Resolve<Idm_benhvienService>();
            _tinh = IoC.Resolve<Idm_tinhService>();
        }

        /// <summary>
        /// tao datatable
        /// </summary>
        public override DataTable GetTable()
        {
            // Column names here must match the string indexers in LoadDetail and
            // ugDanhSach_InitializeLayout, so renaming one means changing all three places.
            var table = new DataTable();
            var columType = table.Columns.Add("ID", typeof(int));
            // LoadDetail never sets ID, so every row keeps this 0.
            columType.DefaultValue = 0;
            columType = table.Columns.Add("STT", typeof(int));
            columType.Caption = "STT";
            columType = table.Columns.Add("Ma", typeof(string));
            columType = table.Columns.Add("HoVaTen", typeof(string));
            // Validation is registered only on HoVaTen and NoiKcb.
            DataTableProcess.AddValidate(columType, Add_Validate, InputType.Anything);
            columType = table.Columns.Add("NgaySinh", typeof(DateTime));
            columType = table.Columns.Add("GioiTinh", typeof(string));
            columType = table.Columns.Add("DiaChi", typeof(string));
            columType = table.Columns.Add("TinhThanhNoiKCB", typeof(string));
            columType = table.Columns.Add("NoiKcb", typeof(string));
            DataTableProcess.AddValidate(columType, Add_Validate, InputType.Anything);
            columType = table.Columns.Add("NgayCapTheBHYT", typeof(DateTime));
            columType = table.Columns.Add("NgayHetHanBHYT", typeof(DateTime));
            return table;
        }

        /// <summary>
        /// load du lieu, cac truong thong tin chi tiet
        /// </summary>
        protected override void LoadDetail()
        {
            // A new table is built on each load, so earlier results are discarded. If the date is
            // empty or DsMaPhongBan is null, this empty table is still bound and the grid is
            // cleared.
            var table = GetTable();
            try
            {
                // Running row number for STT, counting only rows that pass the expiry filter.
                int a = 0;
                bool check = false; ;
                if (dtpNgay.Value != null)
                {
                    // DsMaPhongBan is only tested for null here; the filter below does not use its
                    // contents.
                    if (DsMaPhongBan != null)
                    {
                        _danhsachhs = _ns_hosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                        foreach (var v in _danhsachhs)
                        {
                            // Records with a null or empty expiry string are skipped before
                            // parsing.
                            if (v.NgayHetHanBHYT != null && v.NgayHetHanBHYT != "")
                            {
                                // The comparison is strict, so a record whose parsed expiry equals
                                // the parsed picker value is not listed.
                                if(ConvertProcess.ConvertCultureVN(v.NgayHetHanBHYT)<
                                    ConvertProcess.ConvertStringToDateTimeFix(dtpNgay.Value.ToString()))
                                {
                                    DataRow dr = table.NewRow();

                                    // Pre-increment, so the first matching row gets 1, the second
                                    // 2, and so on.
                                    dr["STT"] = ++a;
                                    dr["Ma"] = v.Ma;
                                    dr["HoVaTen"] = v.HovaTen;
                                    dr["NgaySinh"] = ConvertProcess.ConvertCultureVN(v.NgaySinh);
                                    dr["GioiTinh"] = v.GetGioiTinhStr();
                                    dr["DiaChi"] = v.DiaChi;
                                    // The province name is filled only when a province code is
                                    // present, using the first item the lookup returns.
                                    if (v.TinhThanhNoiKCB != null && v.TinhThanhNoiKCB!="")
                                        dr["TinhThanhNoiKCB"] = _tinh.GetNameByID(v.TinhThanhNoiKCB)[0].ToString();
                                    // The hospital lookup runs even without a province code. A
                                    // null or empty result leaves the NoiKcb cell as DBNull.
                                    var list = _benhvien.GetNameByID(v.TinhThanhNoiKCB, v.NoiKhamChuaBenh);
                                    if (list != null && list.Count > 0)
                                        dr["NoiKcb"] = list[0].ToString();
                                    // An empty issue-date string leaves NgayCapTheBHYT as DBNull
                                    // instead of trying to parse it.
                                    if (v.NgayCapTheBHYT !=null && v.NgayCapTheBHYT != "")
                                    {
                                        dr["NgayCapTheBHYT"] = ConvertProcess.ConvertCultureVN(v.NgayCapTheBHYT);
                                    }
                                    if (v.NgayHetHanBHYT != null && v.NgayHetHanBHYT != "")
                                    {
                                        dr["NgayHetHanBHYT"] = ConvertProcess.ConvertCultureVN(v.NgayHetHanBHYT);
                                    }
                                    table.Rows.Add(dr);
                                }
                                
                            }
                            
                        }
                    }
                    
                }
                
                // Binding fires InitializeLayout, which formats the columns just created.
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                // On any error the message is shown and the grid keeps its previous data source,
                // because the bind above is skipped.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// du lieu mac dinh khi them moi
        /// </summary>
        /// <param name="row"></param>
        private void SetValueRowInsert(UltraGridRow row)
        {
            // Zeroes STT and ID on a new grid row.
            row.Cells["STT"].Value = 0;
            row.Cells["ID"].Value = 0;
        }

        /// <summary>
        /// InitializeLayout
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // format ugDanhSach
                UltraGridBand band = e.Layout.Bands[0];
                // ID is hidden, and Ma is hidden below, so neither shows although both stay in the
                // table.
                band.Columns["ID"].Hidden = true;

                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
                band.Columns["STT"].Width = 40;
                band.Columns["Ma"].Header.Caption = @"Mã nhân viên";
                band.Columns["Ma"].Hidden = true;
                band.Columns["HoVaTen"].Header.Caption = @"Họ và tên";
                band.Columns["HoVaTen"].Width = 180;
                
                band.Columns["NgaySinh"].Header.Caption = @"Ngày sinh";
                band.Columns["NgaySinh"].Width = 100;
                
                band.Columns["GioiTinh"].Header.Caption = @"Giới tính";
                band.Columns["GioiTinh"].Width = 100;

                band.Columns["DiaChi"].Header.Caption = @"Địa chỉ";
                band.Columns["DiaChi"].Width = 200;

                band.Columns["TinhThanhNoiKCB"].Header.Caption = @"Tỉnh thành đăng ký KCB";
                band.Columns["TinhThanhNoiKCB"].Width = 200;

                band.Columns["NoiKcb"].Header.Caption = @"Nơi khám chữa bệnh";
                band.Columns["NoiKcb"].Width = 200;

                band.Columns["NgayCapTheBHYT"].Header.Caption = @"Ngày cấp thẻ BHYT";
                band.Columns["NgayCapTheBHYT"].Width = 150;

                band.Columns["NgayHetHanBHYT"].Header.Caption = @"Ngày hết hạn BHYT";
                band.Columns["NgayHetHanBHYT"].Width = 150;


                // header 
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                // Fixed headers with a button indicator let the user pin columns while scrolling
                // horizontally.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Shared grid setup from BaseClass is applied after the per-column formatting.
                BaseClass.FixGrid((UltraGrid)sender, true, false);
                // Every column, including STT, is disabled, so no cell can be activated or edited.
                for (int i = 0; i < band.Columns.Count; i++)
                {
                    band.Columns[i].CellActivation =Activation.Disabled;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// command key
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F5 does nothing here. Both keys still fall through to the base call, so default
                // key handling continues.
                switch (keyData)
                {
                    case Keys.F5:
                        break;
                    case Keys.F12:
                        // F12 runs the same path as clicking the export button, including its
                        // error handling.
                        btnXuatExcel.PerformClick();
                        break;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                // Even after an error the key goes to the base class, so the keystroke is not
                // lost.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid as it is currently bound, so the user should press Xem first to
                // load the data.
                KetXuatBaoCao(Key_MauKetXuat, ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // The view button's only action is a full reload using the current picker value.
            LoadDetail();
        }
    }
}
