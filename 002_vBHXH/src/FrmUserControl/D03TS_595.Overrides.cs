/*
 * Backs the data-entry screen for one 03D-TS declaration, identified by IdRef, with header fields
 * above a grid of detail rows, by filling in the hooks of its grid base class. LoadData detaches
 * three change handlers, then fills the grid through LoadDetail and the header through LoadMaster,
 * and reattaches the handlers in a finally block. LoadDetail builds a DataTable of template lines,
 * replacing each line with any saved rows that share its STT. ValidateData highlights every
 * failing field and returns true when something failed. Declaration_ExportExcel writes the saved
 * rows and members to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Uppercases HovaTen on every _lstNhanSu entry in place, so the list items themselves
        /// change, then binds the list as a drop-down on the name column. When the list is null or
        /// empty the column keeps whatever value list it had.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddValueListNhanSu()
        {
            // Only the root band is touched; the grid is treated as a flat list with no child
            // bands.
            var band = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstNhanSu != null && _lstNhanSu.Count > 0)
            {
                foreach (var key in _lstNhanSu)
                {
                    key.HovaTen = key.HovaTen.ToUpper();
                }
                // The keys of this dictionary pick which properties become drop-down columns, and
                // each ItemCombo gives that column's caption and visibility.
                var dictionary = new Dictionary<string, ItemCombo>
                            {
                                {"ID", new ItemCombo{ Hidden=false,Caption="ID"} },
                                {"HovaTen", new ItemCombo{ Hidden=false,Caption="Họ và tên"} },
                                {"NgaySinh", new ItemCombo{ Hidden=false,Caption="Ngày sinh"} }
                            };
                // The combo stores the staff code "Ma" that the name cell's edit handler looks up
                // and shows "HovaTen", with the three columns from the dictionary in the drop-down.
                UltraCombo valueCombo = CaseClass.CreateComboValueList(_lstNhanSu, "Ma", "HovaTen", dictionary);
                // The grid column key is taken from the HoTen property through _mapName, not
                // written out as a string.
                band.Columns[_mapName.NameProperty(x => x.HoTen)].ValueList = valueCombo;
                // Suggest mode shows matching entries while the user types, without filling in the
                // cell.
                band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoCompleteMode =
                    Infragistics.Win.AutoCompleteMode.Suggest;
                // With the Contains filter, typing any part of a name matches, not only its start.
                band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoSuggestFilterMode =
                    Infragistics.Win.AutoSuggestFilterMode.Contains;
            }
        }

        /// <summary>
        /// The handlers are detached so that the values LoadDetail and LoadMaster set, such as
        /// ultraNSNN.Value = 0 or the rebound grid, do not fire them. Removing each handler before
        /// adding it back leaves at most one subscription per handler across repeated loads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            try
            {
                ultraNSNN.ValueChanged -= ultraNSNN_ValueChanged;
                ugDanhSach.AfterCellUpdate -= uG_D03TS_595_AfterCellUpdate;
                ultraCBNhomDoiTuong.SelectionChanged -= ultraCBNhomDoiTuong_SelectionChanged;
                // The detail is loaded before the master, and the handlers are attached again
                // once both have run or one has failed.
                LoadDetail();
                LoadMaster();
            }
            catch (Exception ex)
            {
                // The exception is shown to the user and not rethrown, so callers of LoadData see
                // a normal return.
                FormatProcess.ShowException(ex);
            }
            finally
            {
                ultraNSNN.ValueChanged += ultraNSNN_ValueChanged;
                ugDanhSach.AfterCellUpdate += uG_D03TS_595_AfterCellUpdate;
                ultraCBNhomDoiTuong.SelectionChanged += ultraCBNhomDoiTuong_SelectionChanged;
            }
        }

        /// <summary>
        /// Reports true on both paths; a failure while deleting is only shown to the user.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                // Xoa row
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Commits any cell still in edit mode first, so the checks below read the edited values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            ugDanhSach.UpdateData();
            if (!_daSuaSoBHYT)
            {
                UpdateSoTheBHYT();
            }
            // Them row moi trong dc chinh sua ma k insert xuong Db
            if (ugDanhSach.Rows.Where(f => !f.Hidden).Count() == 0)
                return true;

            // The grid source is cast back to the DataTable that LoadDetail binds.
            var table = (DataTable)ugDanhSach.DataSource;
            var isError = false;
            // Clears highlights left from an earlier run so that only the current failures stay
            // marked.
            ValidateHighlight.ClearHighlightErorr();

            var validateData = new Dictionary<Control, InputType>
                                   {
                                       {
                                           txtLuongCoSo,
                                           InputType.TextBox
                                           }
                                   };

            // The salary text box result is kept apart in isError1 and merged at the return.
            var isError1 = ValidateHighlight.TextBox(validateData);
            // Hinh thuc dong
            if (ultraCBHinhThucTinh.Visible)
            {
                if (ConvertProcess.IsNullOrEmpty(ultraCBHinhThucTinh.Value))
                {
                    ValidateHighlight.HighlightSet(ultraCBHinhThucTinh, AlertResource.Warning_RequieredField);
                    isError = true;
                }
            }
            if (ConvertProcess.IsNullOrEmpty(ultraCBNhomDoiTuong.Value))
            {
                ValidateHighlight.HighlightSet(ultraCBNhomDoiTuong, AlertResource.Warning_RequieredField);
                isError = true;
            }
            if (ConvertProcess.IsNullOrEmpty(ultraNSNN.Value))
            {
                ValidateHighlight.HighlightSet(ultraNSNN, AlertResource.Warning_RequieredField);
                isError = true;
            }
            // The subsidy ratio depends on the group. Group 1 needs a ratio of at least 100, so 50
            // fails. Group 2 rejects exactly 100 and exactly 0, so 30 passes. Any other group gets
            // no ratio check.
            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value))
            {
                if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value) == 1)
                {
                    // doi tuong E
                    if (ConvertProcess.IsNullOrEmpty(ultraNSNN.Value) || ConvertProcess.ToInt(ultraNSNN.Value) < 100)
                    {
                        ValidateHighlight.HighlightSet(ultraNSNN, "Tỷ lệ NSNN không phù hợp với đối tượng");
                        isError = true;
                    }
                }
                else if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value) == 2)
                {
                    // doi tuong NN
                    if (ConvertProcess.ToInt(ultraNSNN.Value) == 100)
                    {
                        ValidateHighlight.HighlightSet(ultraNSNN, AlertResource.Warning_NoFitData);
                        isError = true;
                    }
                    else if (ConvertProcess.ToInt(ultraNSNN.Value) == 0)
                    {
                        ValidateHighlight.HighlightSet(ultraNSNN, "Tỷ lệ NSNN không phù hợp với đối tượng");
                        isError = true;
                    }
                }
            }
            if (ConvertProcess.IsNullOrEmpty(ultraNguonDong.Value))
            {
                ValidateHighlight.HighlightSet(ultraNguonDong, AlertResource.Warning_RequieredField);
                isError = true;
            }
            if (ConvertProcess.IsNullOrEmpty(ultraNSNN.Value))
            {
                ValidateHighlight.HighlightSet(ultraNSNN, AlertResource.Warning_RequieredField);
                isError = true;
            }
            if (ConvertProcess.IsNullOrEmpty(ultraCBDoiTuong.Value))
            {
                ValidateHighlight.HighlightSet(ultraCBDoiTuong, AlertResource.Warning_RequieredField);
                isError = true;
            }
            if (ConvertProcess.IsNullOrEmpty(ultraCBDoiTuong.Value))
            {
                ValidateHighlight.HighlightSet(ultraCBDoiTuong, AlertResource.Warning_RequieredField);
                isError = true;
            }
            else
            {
                // The chosen value is compared as a string against Ma_KhoiKCB of each listDT entry
                // and is flagged only when no entry matches.
                if (!listDT.Any(dt => dt.Ma_KhoiKCB == ultraCBDoiTuong.Value.ToString()))
                {
                    ValidateHighlight.HighlightSet(ultraCBDoiTuong, "Đối tượng không có trong danh sách.");
                    isError = true;
                }
            }

            // Edits are committed again before the row loop reads the DataTable directly.
            ugDanhSach.Update();
            ugDanhSach.UpdateData();
            if (table.Rows.Count > 0)
            {
                foreach (DataRow dataRow in table.Rows)
                {
                    // BatLoiDongCotSai returns false for a row that fails its own checks. Any such
                    // row marks the whole form in error, but the loop goes on so that every row is
                    // checked.
                    if (!BatLoiDongCotSai(dataRow))
                        isError = true;
                }
            }
            // The non-short-circuit OR joins both flags. No check above returns early, so every
            // failing field is highlighted in one pass.
            return isError | isError1;
        }

        /// <summary>
        /// Reports true even when InsertUltraGridRow throws; the error is only shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        
        /// <summary>
        /// Puts the cursor in the third cell (index 2) of the first row in edit mode. Nothing
        /// happens on an empty grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count() > 0)
            {
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadMaster()
        {
            // The master record is read by IdRef; the text below decides whether it counts as
            // existing.
            hs_D03TS_595_ms data = _msService.Get(IdRef);

            // The period label is built from Nam, Thang and Dot; for example, Thang 3 and Dot 2
            // give "Quý <Nam>-3 lần thứ 2".
            txtDotKeKhai.Text = @"Quý " + Nam + @"-" + Thang + @" lần thứ " + Dot;
            
            // A record counts as saved only when it is non-null with ID above 0; otherwise the
            // header is reset to the defaults of a new declaration.
            if (data != null && data.ID > 0)
            {
                ultraCBDoiTuong.Value = data.DoiTuongThamGia ?? "";
                ultraCBNhomDoiTuong.Value = data.NhomDoiTuong ?? "";
                ultraCBHinhThucTinh.Value = data.HinhThucTinh ?? "";
                // Each nullable field falls back to an empty string or 0 so the controls never
                // receive null.
                txtSoTheBHYT.Value = data.SoTheBHYT ?? 0;
                var luongCoBan = DangNhap.ThongTinCongTy.MucLuongDonVi ?? 1490000;
                txtLuongCoSo.Value = data.LuongCoSo ?? "0";
                ultraNguonDong.Value = data.NguonDong ?? "";
                // An empty stored ratio is shown as 0.
                ultraNSNN.Value = ConvertProcess.IsNotNullOrEmpty(data.TyLeNSNN) ? data.TyLeNSNN : (int?)0;
            }
            else
            {
                ultraNSNN.Value = 0;
                ultraNguonDong.Value = "";
                txtSoTheBHYT.Value = 0;
                ultraCBDoiTuong.Value = "";
                ultraCBNhomDoiTuong.Value = "";
                ultraCBHinhThucTinh.Value = "";
                HideHinhThucTinh(false);
                // A new declaration takes the company base salary, falling back to 1490000 when
                // the company has none (0, as the regional-wage option stores it, is none).
                txtLuongCoSo.Value = DangNhap.ThongTinCongTy.MucLuongDonVi > 0 ? DangNhap.ThongTinCongTy.MucLuongDonVi : 1490000;
                // These highlights mark the required group and participant fields as soon as a new
                // declaration opens, before any save is tried.
                if (ConvertProcess.IsNullOrEmpty(ultraCBNhomDoiTuong.Value))
                {
                    ValidateHighlight.HighlightSet(ultraCBNhomDoiTuong, AlertResource.Warning_RequieredField);
                }
                if (ConvertProcess.IsNullOrEmpty(ultraCBDoiTuong.Value))
                {
                    ValidateHighlight.HighlightSet(ultraCBDoiTuong, AlertResource.Warning_RequieredField);
                }
                else
                {
                    if (!listDT.Any(dt => dt.Ma_KhoiKCB == ultraCBDoiTuong.Value.ToString()))
                    {
                        ValidateHighlight.HighlightSet(ultraCBDoiTuong, "Đối tượng không có trong danh sách.");
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the saved detail rows and the members for IdRef. A non-numeric IdRef makes
        /// int.Parse throw, and the catch below shows that error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Declaration_ExportExcel()
        {
            try
            {
                var isExistData = false;

                var tsList = _dtService.GetAllByIDRef(int.Parse(IdRef)).ToList();
                var tvienlist = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
                if (tsList.Count > 0)
                {
                    // The default name joins Dot, Thang and Nam; for example, Dot 1 and Thang 3
                    // give "03D-TS_595_0103" followed by Nam and ".xlsx".
                    SaveFileDialog saveFileDialog = new SaveFileDialog
                        {
                            Filter = @"Excel|*.xlsx;*.xls",
                            FilterIndex = 2,
                            RestoreDirectory = true,
                            FileName =
                                @"03D-TS_595_" + _kykekhai.Dot.ToString("00") + _kykekhai.Thang.ToString("00") +
                                _kykekhai.Nam + ".xlsx"
                        };
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates the chosen file. The stream is closed at once so that
                        // the exporter can open the same path itself.
                        var exFile = saveFileDialog.OpenFile();
                        if (exFile != null)
                        {
                            exFile.Close();
                        }
                        var path = saveFileDialog.FileName;
                        // The loading form stays up while the exporter runs; the finally block
                        // closes it even when an exception is thrown.
                        ZThreadLoadingFrm.ShowForm("Đang thực hiện in ....");
                        isExistData = ExcelExporter.D03_ExportExcel(path, tsList, tvienlist);
                        // Called with the folder of the chosen file, so its output lands next to
                        // the export.
                        BaseClass.SaveFileDanhMucHanhChinh(Path.GetDirectoryName(saveFileDialog.FileName));
                        // The message follows the exporter's return value, not whether an
                        // exception was thrown.
                        if (isExistData)
                            ZMessageNotify.Ok("Xuất file thành công.", "Bảo hiểm Xã hội Việt Nam");
                        else
                            ZMessageNotify.OkError("Xuất file không thành công.", "Bảo hiểm Xã hội Việt Nam");
                    }
                }
                else
                {
                    ZMessageNotify.OkError("Dữ liệu rỗng không thể xuất excel.", "Bảo hiểm Xã hội Việt Nam");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                if (ZThreadLoadingFrm.IsLoaddingShow())
                    ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch: template lines come from IdRef -1, and saved rows come
        /// from the current IdRef.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            try
            {
                // Neu la sua du lieu tu to khai Cu
                DanhSachTVDelete = new List<int>();

                // Runs before AddValueListNhanSu, which reads _lstNhanSu to build the name
                // drop-down.
                GetDataNhanSu();
                AddValueListNhanSu();

                // Lay thong tin chi tiet
                IList<hs_D03TS_595_dt> dsDataDefault = _dtService.GetAllByIDRef(-1); // Lay thong tin data mac dinh
                IList<hs_D03TS_595_dt> dsData = _dtService.GetAllByIDRef(int.Parse(IdRef));

                // An existing bound table is reused and cleared, so the grid keeps the same source
                // object; GetTable is called only on the first load.
                DataTable table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                // Clear du lieu to khai Cu
                table.Clear();

                #region Load Thong bao de nghi dong tu KK THEM

                // Trương hợp thêm mới thì tạo ra 1 dữ liệu mẫu
                if (dsDataDefault != null && dsDataDefault.Count > 0)
                {
                    // Each template line gives either all saved rows with its STT or a single copy
                    // of itself. For example, templates with STT 1, 2 and 3 plus two saved rows
                    // with STT 2 give template 1, both saved rows, then template 3. Saved rows
                    // whose STT matches no template are not loaded.
                    foreach (var hoSo in dsDataDefault)
                    {
                        // Saved rows are paired with a template line by their STT.
                        Enum dsTsEnum = (D03TS595Enum)hoSo.STT;
                        #region Lấy từ dữ liệu kỳ trước
                        // Khong cho load toan bo nhung dong du lieu k can thiet
                        listData =
                            dsData.Where(
                                s => s.STT == hoSo.STT).ToList();

                        if ((listData != null) && (listData.Count > 0))
                        {
                            listData.ForEach(
                                i =>
                                {
                                    // The row keeps its stored ID, so the next save updates it
                                    // (and F3 queues it in IdDelete) rather than adding it again.
                                    var row = table.CreateRow(i);
                                    // listkey collects every key handed out, and RanDomGuid
                                    // receives it when making the next key.
                                    var key = RanDomGuid(listkey);
                                    listkey.Add(key);
                                    row[_mapName.NameProperty(x => x.ID_TK01)] = key;

                                    // Every loaded row starts with DaCoPhuLuc cleared, whether it
                                    // was saved or taken from a template.
                                    row[_mapName.NameProperty(x => x.DaCoPhuLuc)] = false;
                                    table.Rows.Add(row);
                                });
                            // Skips the template copy, so a saved STT never appears twice.
                            continue;
                        }
                        #endregion
                        #region Load dữ liệu mẫu
                        // Load data
                        var row1 = table.CreateRow(hoSo);
                        // ID 0 marks a template-made row as not yet stored.
                        row1[_mapName.NameProperty(x => x.ID)] = 0;
                        var key1 = RanDomGuid(listkey);
                        listkey.Add(key1);
                        row1[_mapName.NameProperty(x => x.ID_TK01)] = key1;

                        row1[_mapName.NameProperty(x => x.DaCoPhuLuc)] = false;
                        table.Rows.Add(row1);
                        #endregion
                    }
                }

                #endregion

                // GetDataNhanSu runs a second time before the table is bound to the grid.
                GetDataNhanSu();
                // Binding happens after all rows are added, so the grid sees the full table at
                // once.
                ugDanhSach.DataSource = table;
                InitCombobox();
                ChangeColor(ugDanhSach.DisplayLayout.Bands[0]);
                UpdateGrid();

                // The member list for IdRef is kept in listThanhVien.
                listThanhVien = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
                // issaved and change are set last, after the table and combos are filled, so the
                // loaded form starts as saved and unchanged.
                issaved = true;
                change = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
