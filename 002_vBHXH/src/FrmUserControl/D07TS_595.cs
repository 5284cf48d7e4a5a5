/*
 * Windows Forms control for a grid of D07TS declaration rows, each tied to the stored declaration
 * that IdRef names. LoadDetail reads the stored rows, deletes rows whose "#@" code no longer
 * matches a staff record, and binds the rest to the grid as a DataTable. It also loads the
 * household members into listThanhVien, which KiemTraRong needs, so validation relies on a prior
 * load. ValidateData runs the highlight checks and the row checks before a save. Export works only
 * after a save sets issaved, since each load clears it. HideCollumTK01 switches the appendix
 * columns and the layout key together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Frm;
using log4net;
using nhibernateCor.IService;
using System.ServiceModel;
using static vBHXH.Frm.DangNhap;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Ionic.Zip;
using System.ServiceProcess;
using System.Xml.Xsl;

namespace vBHXH.FrmUserControl
{
    public partial class D07TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Service that reads stored rows by IdRef and deletes them by code; LoadDetail and the
        /// Excel export both read through it.
        /// </summary>
        private readonly Ihs_D07TS_595Service _hsD07TsDTSrv;
        /// <summary>
        /// Turns property lambdas into names, so DataTable and grid columns are addressed by
        /// hs_D07TS_595 property names rather than literals.
        /// </summary>
        private readonly PropertyDefault<hs_D07TS_595> _mapName;
        /// <summary>
        /// Copy of the stored rows as they stood after LoadDetail's cleanup; each load replaces it.
        /// </summary>
        private List<hs_D07TS_595> listBackUp;
        /// <summary>
        /// Province value list, built once when the control is created.
        /// </summary>
        private readonly Infragistics.Win.IValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
        private List<dm_huyen> dmHuyen;
        private List<dm_xa> dmXa;
        private List<dm_benhvien> dmBenhVien;
        /// <summary>Key that links a declaration row (ID_TK01) to its household members.</summary>
        private string key;
        /// <summary>Layout key of the grid and the Excel import: full, or with the appendix columns hidden.</summary>
        private string KEY = "UGRID_D07TS_FULL";
        /// <summary>False only during a temporary save, which gives the declaration its draft status.</summary>
        private bool check = true;

        /// <summary>Status a save gives the declaration: Select after an ordinary save, Lock after a temporary one.</summary>
        private enum eStatus { Select = 1, Lock = 2 }

        /// <summary>
        /// Each service is resolved from the IoC container once per control instance.
        /// </summary>
        public D07TS_595()
        {
            _mapName = new PropertyDefault<hs_D07TS_595>();
            listBackUp = new List<hs_D07TS_595>();
            InitializeComponent();
            _hsD07TsDTSrv = nhibernateHlp.IoC.Resolve<Ihs_D07TS_595Service>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _nsgiadinhsrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = nhibernateHlp.IoC.Resolve<IThanhVien_595Service>();
        }

        /// <summary>Loads the company's staff, whom the employee column lists and the employee-code lookup reads.</summary>
        private void LocDuLieu()
        {
            _lstNhanSu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID).ToList();
        }

        /// <summary>
        /// Drops the zeros that end an amount's decimal part, and a bare decimal point: "1500000.50" gives "1500000.5",
        /// "1500000.00" gives "1500000". Text that is not such a number is returned as it is.
        /// </summary>
        private static string Trim0End(string value)
        {
            decimal number;
            // AllowDecimalPoint alone rejects a sign or thousands separators, so "-5" or "1,500"
            // come back unchanged. The format keeps at most ten decimals, so a longer fraction is
            // rounded.
            return decimal.TryParse(value, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out number)
                ? number.ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture) : value;
        }

		/// <summary>
		/// Kiểm tra để ẩn hiện cột phụ lục 
		/// </summary>
		/// <param name="trangthai">False : ẩn; true : hiện</param>
		public void HideCollumTK01(bool trangthai)
		{
			// Each branch sets the flag, the hint text and KEY together, so the grid layout and
			// the Excel import follow the same mode.
			if (trangthai)
			{
				this.TrangThaiShowTK01 = trangthai;
				label2.Text = "Các cột: Tỉnh, huyện, thông tin sổ hộ khẩu khi kê khai tăng, giảm sẽ cập nhật lên tờ khai D02-TS.";
				KEY = "UGRID_D07TS_FULL";
			}
			else
			{
				this.TrangThaiShowTK01 = trangthai;
				label2.Text = "Khi kê khai thay đổi, tăng, giảm thêm mới: Sử dụng F5 để thêm mới hoặc sửa thông tin mới cho thành viên.";
				KEY = "UGRID_D07TS_FULL_HIDECOL";
			}
			// The loop starts at the GhiChu column itself and stops 12 short of the end. For
			// example, GhiChu at index 20 of 40 columns toggles columns 20 through 27 and leaves
			// the last 12 as they are.
			int index = this.uG_D07TS.DisplayLayout.Bands[0].Columns[_mapName.NameProperty((hs_D07TS_595 t) => t.GhiChu)].Index;
			for (int i = index; i < this.uG_D07TS.DisplayLayout.Bands[0].Columns.Count - 12; i++)
			{
				uG_D07TS.DisplayLayout.Bands[0].Columns[i].Hidden = !trangthai;
			}
		}

		#region "VALIDATE"

        public override bool ValidateData()
        {
            // Commits the cell being edited to the DataTable, so the checks below see its value.
            this.uG_D07TS.UpdateData();
            // An empty grid, or one whose rows lack a Gridcodeid cell, returns true at once, the
            // same value the checks below return when they flag an error.
            if (this.uG_D07TS.Rows.Count == 0 || !this.uG_D07TS.Rows.Any(p => p.Cells.Exists("Gridcodeid"))) { return true; }
                bool result = false;
                if (InputValidate != null)
                {
                    // KiemTraRong still runs after this flags an error, so both checks mark rows
                    // in one pass.
                    if (ValidateHighlight.UltraGridError(uG_D07TS, InputValidate))
                        result = true;
                }
                if (KiemTraRong(uG_D07TS))
                    return true;
            return result;
        }

        public bool KiemTraRong(UltraGrid uG_D07TS)
        {
            bool flag2 = false;
            bool flag = false;
            // The DataSource must be the DataTable that LoadDetail binds; any other source fails
            // this cast.
            foreach (DataRow row in ((DataTable)uG_D07TS.DataSource).Rows)
            {
                // Errors are cleared first, so a fixed row loses its old mark. Rows with an empty
                // HoTen get no check at all.
                row.ClearErrors();
                flag2 = false;
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(t => t.HoTen)].ToString()))
                {
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(t => t.HoTen)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(t => t.HoTen)], AlertResource.Warning_SpecialCharField);
                        flag2 = true;
                    }

                    // Emptiness is judged on the trimmed text but length on the raw text.
                    // "012345678" (9 characters) is flagged, and so is a 10-digit code with a
                    // leading space.
                    if (row[_mapName.NameProperty(t => t.MaSoBHXH)] != null && !string.IsNullOrEmpty(row[_mapName.NameProperty(t => t.MaSoBHXH)].ToString().Trim()) && row[_mapName.NameProperty(t => t.MaSoBHXH)].ToString().Length != 10)
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(t => t.MaSoBHXH)], AlertResource.Warning_NotValueField);
                        flag2 = true;
                    }
                    if (row[_mapName.NameProperty(t => t.Ten_ChaMe_GiamHo)] != null && !string.IsNullOrEmpty(row[_mapName.NameProperty(t => t.Ten_ChaMe_GiamHo)].ToString()))
                    {
                        if (regexHoTen.IsMatch(row[_mapName.NameProperty(t => t.Ten_ChaMe_GiamHo)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(t => t.Ten_ChaMe_GiamHo)], AlertResource.Warning_SpecialCharField);
                            flag2 = true;
                        }
                    }
                    // Appendix rows need a head of household, a province and a district before the
                    // members are checked.
                    if (row[_mapName.NameProperty(t => t.DaCoPhuLuc)].ToString() == "Y")
                    {
                        if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(t => t.HoTen_ChuHo)]) || ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(t => t.MaTinh)]) || ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(t => t.MaHuyen)]))
                        {
                            row.SetColumnError(row.Table.Columns["HoTen_ChuHo"], AlertResource.Waring_InfoChuHo_InfoPhuLuc);
                            flag2 = true;
                        }
                        else
                        {
                            // The list comes from LoadDetail for the whole IdRef, so the same list
                            // is checked for every "Y" row. A member is incomplete without a
                            // district, a parent or guardian name, or a head-of-household name.
                            // Incomplete members with none coded "00" give NotEnough; an
                            // incomplete "00" member gives LackThanhVienCha.
                            if (listThanhVien.Count() > 0)
                            {
                                var checkTV = listThanhVien.Where(p => string.IsNullOrEmpty(Convert.ToString(p.MaHuyen)) || string.IsNullOrEmpty(Convert.ToString(p.Ten_ChaMe_GiamHo)) || string.IsNullOrEmpty(Convert.ToString(p.HoTen_ChuHo))).ToList();
                                if (checkTV.Count() > 0 && !checkTV.Exists(p => p.MaThanhVien == "00"))
                                {
                                    row.SetColumnError(row.Table.Columns["HoTen_ChuHo"], AlertResource.Waring_InfoChuHo_NotEnough);
                                    flag2 = true;
                                }
                                else
                                {
                                    if (checkTV.Exists(p => p.MaThanhVien == "00"))
                                    {
                                        row.SetColumnError(row.Table.Columns["HoTen_ChuHo"], AlertResource.Waring_InfoChuHo_LackThanhVienCha);
                                        flag2 = true;
                                    }
                                }
                            }
                            else
                            {
                                if (listThanhVien.Count() == 0)
                                {
                                    row.SetColumnError(row.Table.Columns["HoTen_ChuHo"], AlertResource.Waring_InfoChuHo_NotEnough);
                                    flag2 = true;
                                }
                            }
                        }
                    }

                    // One flagged column marks the whole row and makes the method return true.
                    if (flag2)
                    {
                        flag = true;
                        row.RowError = AlertResource.Waring_RowHasError;
                    }
                }
            }
            return flag;
        }
		#endregion

		#region HÀM UTIL

		public override void Declaration_ExportExcel()
        {
            try
            {
                bool rs = false;
                // int.Parse throws on a null IdRef; the catch below shows that error.
                var _listD07TS = _hsD07TsDTSrv.GetAll_hs_D07TS_595_ByIDRef(int.Parse(IdRef)).ToList();
                // Export uses only stored rows and needs issaved, which LoadDetail clears.
                if (_listD07TS.Count > 0 && issaved == true)
                {
                    System.IO.Stream myStream;
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.Filter = "Excel 2007 (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls";
                    saveFileDialog1.FileName = "Tờ khai D07TS-595";
                    // FilterIndex is 1-based, so the .xls filter is preselected.
                    saveFileDialog1.FilterIndex = 2;
                    saveFileDialog1.RestoreDirectory = true;
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Opening creates or truncates the chosen file; the stream is closed so
                        // the exporter can write to the path.
                        if ((myStream = saveFileDialog1.OpenFile()) != null)
                        {
                            myStream.Close();
                        } 
                        ZThreadLoadingFrm.ShowForm("Xuất dữ liệu ra Excel", 0);
                        rs = ExcelExporter.D07_ExportExcel(saveFileDialog1.FileName, _listD07TS);
						// The administrative-unit list is written beside the export whether or not
						// the export succeeded.
						BaseClass.SaveFileDanhMucHanhChinh(System.IO.Path.GetDirectoryName(saveFileDialog1.FileName));
                        if (rs)
                            ZMessageNotify.Ok("Lưu dữ liệu thành công. Bạn có thể mở file: " + saveFileDialog1.FileName, "Thông Báo");
                        else
                            ZMessageNotify.OkError("Xuất dữ liệu ra Excel không thành công.", AlertResource.MessageBox_Heading_Warning);
                    }
                }
                else
                    ZMessageNotify.OkError("Không có dữ liệu để xuất Excel. Hãy lưu lại trước khi xuất dữ liệu.", AlertResource.MessageBox_Heading_Warning);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // The loading form also closes when the export throws.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

		protected override void LoadDetail()
		{
			// Deletions collected before this load are discarded.
			IdDelete = new List<int>();
			DataTable tablenew = GetTable();
			try
			{
				int i = 1;
				// A null IdRef returns before binding, so the grid keeps its previous data.
				if (IdRef == null)
					return;
				var listdetailit = _hsD07TsDTSrv.GetAll_hs_D07TS_595_ByIDRef(int.Parse(IdRef));
				if (listdetailit.Count > 0)
				{
					var nv = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
					var re = new Regex(@"\d");
					if (listdetailit != null)
					{
						foreach (hs_D07TS_595 item6 in listdetailit)
						{
							if (!string.IsNullOrEmpty(item6.HoTen))
							{
								// A HoTen containing "#@" is taken as a staff code; the row is
								// deleted from the store when no company staff record has that Ma.
								if (item6.HoTen.Contains("#@"))
								{
									bool check_exit = false;
									foreach (var obj1 in _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID))
									{
										if (item6.HoTen.Equals(obj1.Ma))
										{
											check_exit = true;
											break;
										}
									}
									if (!check_exit)
									{
										_hsD07TsDTSrv.DeleteByMa(item6.HoTen);
									}
								}
							}
							// foreach keeps walking the list fetched before the loop; this fresh
							// read is what the code after the loop binds, so deleted rows are left
							// out.
							listdetailit = _hsD07TsDTSrv.GetAll_hs_D07TS_595_ByIDRef(int.Parse(IdRef));
						}
					}
					listBackUp = listdetailit.ToList();
					foreach (var objd6 in listdetailit)
					{
						var rowTmp = DataTableProcess.CreateRow(tablenew, objd6);
						// A null ID becomes 0, so the column always holds a number.
						if (ConvertProcess.IsNullOrEmpty(rowTmp[_mapName.NameProperty(t=>t.ID)]))
							rowTmp[_mapName.NameProperty(t=>t.ID)] = 0;
						// Fills the Gridcodeid cell that ValidateData looks for; STT numbers rows
						// 1, 2, 3 in stored order.
						rowTmp["Gridcodeid"] = "";
						rowTmp["STT"] = i;
						i++;
						tablenew.Rows.Add(rowTmp);

					}
				}
				LocDuLieu();
				uG_D07TS.DataSource = tablenew;
				// These members are the list KiemTraRong checks.
				listThanhVien = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
				// Export stays refused until the next save sets this again.
				issaved = false;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex);
			}
		}
		
		#endregion

        #region Methods

		public void SaveTemporary()
		{
			// The flag is set before SaveDetail so that save gives the Lock status; LoadDetail
			// then rebinds the grid from the store.
			check = false;
			SaveDetail();
			LoadDetail();
		}
        #endregion
    }
}
