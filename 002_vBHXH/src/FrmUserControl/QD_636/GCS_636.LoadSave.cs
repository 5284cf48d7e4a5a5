/*
 * Loads, checks, clears and saves the detail rows of the GCS_636 grid ugDanhSach, which is bound
 * to a DataTable. LoadDetail fills that table from _DTservice by IdRef. GetDataSourch builds the
 * rows shown for one selected source row, padding them up to a child count. SaveDetail splits the
 * rows whose ItemRef is 0xA2 into adds and updates, sends them with IdDelete in one
 * AddUpdateDelete call and then reloads. ListPVSDelete and IdDelete hold pending deletes:
 * TabUnCheckHadData and SaveDetail fill them, and CleanData empties them. The check flag chooses
 * the status value passed to UpdateByID.
 */
using System;
using System.Data;
using nhibernateCor.IService;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using System.Windows.Forms;
using vBHXH.Utils;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GCS_636 : FunctionControlHasGrid
    {
        #region Load dữ liệu

        /// <summary>
        /// Hàm thực hiện lấy dữ liệu cho dso trước khi add vào grid
        /// </summary>
        /// <param name="urow"></param>
        /// <returns></returns>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            // Cells 1 to 6 of the source row are read by position, so the source grid's column
            // order must not change.
            string Ma = urow.Cells[1].Value.ToString();
            string idC74a = urow.Cells[2].Value.ToString();
            string idsort = urow.Cells[3].Value.ToString();
            var MoHinhBenhTat = urow.Cells[4].Value.ToString();
            // SoCon is how many rows the result must reach. It takes cell 6 only when
            // MoHinhBenhTat starts with "G" and cell 6 is above 1, and is 1 otherwise. For example
            // "G" with 3 gives 3, "G" with 0 gives 1, and any other prefix with 5 gives 1.
            var SoCon = MoHinhBenhTat.StartsWith("G") && ConvertProcess.ToInt(urow.Cells[6].Value) > 1 ? ConvertProcess.ToInt(urow.Cells[6].Value) : 1;
            // Commits pending cell edits so the bound DataTable holds them before its rows are
            // copied.
            ugDanhSach.UpdateData();
            
            var table1 = (DataTable)ugDanhSach.DataSource;

            var dataTable = GetTable();
            DataRow newRow;
            var thaisan= new ns_hosonhansu();
            var ihosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
            // thaisan stays a new empty ns_hosonhansu when cell 5 is empty or GetThaiSan returns
            // nothing, so the property reads below never dereference null.
            if (!ConvertProcess.IsNullOrEmpty(urow.Cells[5].Value))
            {
                thaisan = ihosonhansuService.GetThaiSan(urow.Cells[5].Value.ToString()).FirstOrDefault() ?? thaisan;

            }
            var count = 0;
            // Copies each existing row with ItemRef 0xA2 into the new table and counts them. The
            // cast needs ItemRef to hold an int.
            foreach (DataRow row1 in table1.AsEnumerable().Where(_ => (int) _["ItemRef"] == 0xA2))
            {
                newRow = dataTable.NewRow();
                newRow.ItemArray = row1.ItemArray;
                dataTable.Rows.Add(newRow);
                count++;
            }
            // Adds only the missing rows. With 1 existing row and SoCon 3, i runs 1 and 2, adding
            // two rows. If count already reaches SoCon nothing is added, and extra rows are not
            // removed.
            if (count < SoCon)
            {
                for (var i = count; i < SoCon; i++)
                {
                    newRow = dataTable.NewRow();
                    newRow[_mapName.NameProperty(_ => _.Ma)] = Ma;
                    newRow[_mapName.NameProperty(_ => _.IdC70A)] = idC74a;
                    newRow[_mapName.NameProperty(_ => _.IdSort)] = idsort;
                    // Cells 10, 7, 13 and 6 are copied only for the "G" case. Cell 5 must also be
                    // set before the thaisan fields are used.
                    if (MoHinhBenhTat.StartsWith("G"))
                    {
                        newRow[_mapName.NameProperty(_ => _.HoTenMe)] = urow.Cells[10].Value;
                        newRow[_mapName.NameProperty(_ => _.SoCMND)] = urow.Cells[7].Value;
                        newRow[_mapName.NameProperty(_ => _.ThoiGianSinh)] = urow.Cells[13].Value;
                        newRow[_mapName.NameProperty(_ => _.SoConSinh)] = urow.Cells[6].Value;
                        if (!ConvertProcess.IsNullOrEmpty(urow.Cells[5].Value))
                        {
                            newRow[_mapName.NameProperty(_ => _.DanToc)] = thaisan.DanToc.HasValue ? thaisan.DanToc.Value.ToString() : "";
                            if (ConvertProcess.IsNotNullOrEmpty(thaisan.NgaySinh))
                            {
                                // Only the year of NgaySinh is stored. It is parsed with
                                // DateTime.Parse under the current culture.
                                newRow[_mapName.NameProperty(_ => _.NamSinh)] = DateTime.Parse(thaisan.NgaySinh).Year.ToString();
                            }
                            newRow[_mapName.NameProperty(_ => _.MaTinh_BV)] = thaisan.TinhThanhNoiKCB;
                            // Both parts are needed. For example, NoiKhamChuaBenh "01" and
                            // TinhThanhNoiKCB "79" give "01-79", and if either is empty the result
                            // is "".
                            newRow[_mapName.NameProperty(_ => _.Ma_BV)] = !ConvertProcess.IsNullOrEmpty(thaisan.TinhThanhNoiKCB) && !ConvertProcess.IsNullOrEmpty(thaisan.NoiKhamChuaBenh) ? $"{thaisan.NoiKhamChuaBenh}-{thaisan.TinhThanhNoiKCB}" : "";
                        }

                    }
                    // Grouping true marks rows built here. In SaveDetail such a row becomes an
                    // update when its ID is positive.
                    newRow["Grouping"] = true;

                    dataTable.Rows.Add(newRow);
                }
            }
            return dataTable;
        }
        #endregion
        #region Nghiệp vụ cơ bản
        /// <summary>
        /// Hàm thực hiện dọn dẹp dữ liệu khi thực hiện lưu bản tạm
        /// </summary>
        public override void CleanData()
        {
            // Empties both pending-delete lists, so rows queued earlier are no longer deleted or
            // hidden.
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        protected override bool Delete()
        {
            var result = true;
            try
            {
                // Removes all detail rows of this IdRef. Any exception, including a non-numeric
                // IdRef, is shown and the method returns false.
                _DTservice.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                result = false;
            }
            return result;

        }
        /// <summary>
        /// Hàm thực hiện Kiểm tra đầu vào của dữ liệu
        /// </summary>
        /// <returns></returns>
        public override bool ValidateData()
        {
            // An empty grid counts as valid. Otherwise ValidateGrid decides.
            var result = false;
            ugDanhSach.UpdateData();

            var todalrow = ugDanhSach.Rows.Count();
            if (todalrow > 0)
            {
                if (ValidateGrid(ugDanhSach))
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        #endregion
        #region Nghiệp vụ nâng cao
        /// <summary>
        /// Hàm thực hiện đưa các dòng đã nhập vào danh sách xóa và làm trống lưới
        /// </summary>
        public override void TabUnCheckHadData()
        {
            // Queues each row with ItemRef 0xA2 whose ID is not already in ListPVSDelete,
            // converted to an hs_GCS_636 entity. The shared _mapName field is reset to a new empty
            // map first.
            foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(_ => (int)_.Cells["ItemRef"].Value == 0xA2))
            {
                if (!ListPVSDelete.Exists(_ => _.ID == (int)item.Cells["ID"].Value))
                {
                    _mapName = new PropertyDefault<hs_GCS_636>();

                    var dataRow = ((DataRowView)ugDanhSach.Rows[item.Index].ListObject).Row;


                    var entity = dataRow.CreateEntity<hs_GCS_636>(_mapName);

                    ListPVSDelete.Add(entity);
                }
            }
            // Only positive IDs go into IdDelete, each once. Rows never saved (ID 0 or less) stay
            // only in ListPVSDelete.
            if (ListPVSDelete.Count > 0)
            {
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(_ => _ == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }
            // Rebinds the grid to an empty table, which clears the view.
            ugDanhSach.DataSource = GetTable();
        }
        /// <summary>
        /// Hàm thực hiện load các nội dung lên từng tab chức năng của phần mềm
        /// </summary>
        protected override void LoadMaster()
        {
            lbtieude3.Text = "Từ tháng " + _kykekhai.Dot + "/" + _kykekhai.Thang + "/" + _kykekhai.Nam;
        }
        /// <summary>
        /// Hàm thực hiện load các nội dung chi tiết lên từng tab chức năng của phần mềm
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // Without IdRef nothing is loaded, and the grid keeps its current table.
                if (IdRef == null)
                {
                    return;
                }
                // Reuses the bound table when there is one and clears it, so the refill does not
                // duplicate rows.
                _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                _table.Clear();
                var ListPhucVuSanXuats = _DTservice.GetAll_ByIDRef(int.Parse(IdRef));
                if (ListPhucVuSanXuats.Count > 0)
                {
                    foreach (var item in ListPhucVuSanXuats)
                    {
                        // Skips rows queued in ListPVSDelete, so they stay hidden across reloads
                        // until CleanData runs.
                        if (!ListPVSDelete.Any(_ => _.ID == item.ID))
                        {
                            var dataRow = _table.CreateRow(item);
                            // Loaded rows get Grouping false. In SaveDetail a row with a positive
                            // ID and Grouping false is neither added nor updated.
                            dataRow["Grouping"] = false;
                            _table.Rows.Add(dataRow);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
                // Combos are built only on the first load.
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
                RefressSort(ugDanhSach);
                Stt();
            }
            catch (Exception ex)
            {

                ex.ShowException();
            }
        }
        /// <summary>
        /// Hàm thực hiện lưu tạm
        /// </summary>
        public void SaveTemporary()
        {
            // With check false, SaveDetail passes 2 instead of 1 to UpdateByID.
            check = false;
            SaveDetail();
        }

        /// <summary>
        /// Hàm thực hiện lưu thông tin vào hồ sơ
        /// </summary>
        /// <returns></returns>
        protected override bool SaveDetail()
        {
            var dateTime = new DateTime();
            PropertyDefault<hs_GCS_636> _mapName;

            var ListAdd = new List<hs_GCS_636>();
            var ListUpdate = new List<hs_GCS_636>();

            // The grid must be bound to a DataTable here.
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {
                if (_table.Rows.Count > 0)
                {
                    foreach (DataRow item in _table.AsEnumerable().Where(_ => (int)_["ItemRef"] == 0xA2))
                    {
                        _mapName = new PropertyDefault<hs_GCS_636>();
                        _mapName.Add(_ => _.IdRef, int.Parse(IdRef));

                        var entity = item.CreateEntity<hs_GCS_636>(_mapName, "ID", "Grouping");
                        // Normalizes ThoiGianSinh to dd/MM/yyyy through
                        // ConvertStringToDateTimeFix2.
                        if (ConvertProcess.IsNotNullOrEmpty(entity.ThoiGianSinh))
                        {
                            dateTime = ConvertProcess.ConvertStringToDateTimeFix2(entity.ThoiGianSinh);
                            entity.ThoiGianSinh = dateTime.ToString("dd/MM/yyyy");
                        }

                        // A positive ID with Grouping true becomes an update, and ID 0 or less
                        // becomes an add.
                        if (entity.ID > 0 && (bool)item["Grouping"])
                        {
                            ListUpdate.Add(entity);
                        }
                        else if (entity.ID <= 0)
                        {
                            ListAdd.Add(entity);
                        }
                    }
                }

                // Moves positive IDs from ListPVSDelete into IdDelete, so deletes queued by any
                // path are sent.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(_ => _ == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }

                // Updates the period record before the rows are saved. check is then set back to
                // true, so later saves pass 1 again.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                if (ListUpdate != null)
                {
                    // Updates are merged into ListAdd, so one AddUpdateDelete call handles adds,
                    // updates and deletes together.
                    ListAdd.AddRange(ListUpdate);
                }
                if (ListAdd != null)
                {
                    _DTservice.AddUpdateDelete(ListAdd, IdDelete);
                }

                // Reloads from the service so the grid shows the stored rows and their IDs.
                LoadDetail();
            }
            catch (Exception ex)
            {
                // check is reset on failure as well. The error is shown and false is returned.
                check = true;
                ex.ShowException();
                return false;
            }
            return true;
        }
        #endregion

    }

}
