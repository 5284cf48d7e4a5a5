/*
 * Saves the employee profiles loaded into the grid and lets the user choose the .xls file that
 * fills it. Choosing a file stores its path and calls Import. Saving reads the grid's DataTable
 * and runs grid validation and a duplicate check, and it may ask for confirmation before writing.
 * Each row is matched to a stored profile by code, then by social insurance number, then by ID
 * card number. Each row yields a profile, a salary record and a contract record, all linked by the
 * profile code. After the three batches are written, position names that are missing from the
 * position list are added and the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using vBHXH.Frm;
using vBHXH.FrmHeThong;
using vBHXH.Utils;
using qualaza;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Properties;

namespace vBHXH.Frm
{
    /// <summary>
    /// màn hình <b>Nhận ds hồ sơ nhân sự và nhân viên</b>
    /// <list type="bullet">
    /// <item> mô tả: màn hình dùng để nhận danh sách hồ sơ nhân sự từ file excel</item>
    /// </list>
    /// </summary>
    public partial class FrmImportSMS_NSHSNV_V2 : FGiaoDienMau
    {
        /// <summary>
        /// Stops at the first check that fails, in this order: empty grid, cell validation errors,
        /// then duplicates. Nothing is written unless all of them pass and, when ValidateData
        /// returns true, the user also confirms with OK.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {            
            DataTable dt = (DataTable)ugDanhSach.DataSource;
    
            // A null DataSource passes the cast above and is caught here, but a source of any
            // other type throws at the cast instead.
            if (dt == null || dt.Rows.Count == 0)
            {
                ZMessageNotify.OkError(AlertResource.Warning_CheckImportFile, MainResource.textCaption);
                return;
            }

            if (_validateHighlight.UltraGridError(ugDanhSach, InputValidate))
            {
                ZMessageNotify.OkError(AlertResource.Error_ImportExcel, MainResource.textCaption);
            }
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Errors left from an earlier save attempt are cleared, so dt.HasErrors below
                    // reflects only what KiemTraTrungLapDuLieu marks in this run.
                    row.ClearErrors();
                }
                KiemTraTrungLapDuLieu(dt);

                if (dt.HasErrors)
                {
                    ZMessageNotify.OkError(AlertResource.Error_DataDuplicated, MainResource.textCaption);
                }
                else
                {

                    bool isSave = false;

                    // When ValidateData returns true, the Warning_DataExist prompt decides the
                    // save and Cancel abandons it; otherwise saving goes ahead without asking.
                    if (ValidateData())
                    {
                        if (DialogResult.OK == MessageBox.Show(AlertResource.Warning_DataExist, MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            isSave = true;
                        }
                        else
                        {
                            isSave = false;
                        }
                    }
                    else
                    {
                        isSave = true;
                    }
                    if (isSave)
                    {
                        // Read once before any write and used after the loop to decide which
                        // position names are new.
                        List<ns_chucvu> ns_chucvus = _ns_chucvuService.GetAll();
                        List<ns_hosonhansu_HDLD> ns_hosonhansu_HDLDs = new List<ns_hosonhansu_HDLD>();
                        List<ns_hosonhansu> lstHSNV = new List<ns_hosonhansu>();
                        List<ns_hosonhansu_Luong> lstLuong = new List<ns_hosonhansu_Luong>();
                        List<ns_hosonhansu_GiaDinh> lstNguoiThanTrongGDDangKyGD = new List<ns_hosonhansu_GiaDinh>();
                        List<ns_hosonhansu_GiaDinh> lstNguoiThanTrongGDDangThamGiaNcau = new List<ns_hosonhansu_GiaDinh>();
                        // Scopes the insurance-number and ID-card lookups, and the new profiles,
                        // to the logged-in company.
                        string congTyId = DangNhap.ThongTinCongTy.ID;

                        try
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                ns_hosonhansu_Luong luongItem = null;
                                // GetNVbyMa may return several profiles, and only the first is
                                // used. Insurance number and ID card are fallbacks used only when
                                // no profile has this code, and the ID card is tried only when the
                                // insurance number cell is empty.
                                ns_hosonhansu nsItem = _ns_hosonhansuSrv.GetNVbyMa(row[map.NameProperty<ns_hosonhansu>(k => k.Ma)].ToString()).FirstOrDefault();
                                if (nsItem == null)
                                {
                                    if (row[map.NameProperty<ns_hosonhansu>(k => k.MaSoBHXH)] != null && row[map.NameProperty<ns_hosonhansu>(k => k.MaSoBHXH)].ToString().Length > 0)
                                    {
                                        // check trung ma so bhxh
                                        nsItem = _ns_hosonhansuSrv.GetNSByMaSoBHXH(congTyId, row[map.NameProperty<ns_hosonhansu>(k => k.MaSoBHXH)].ToString());
                                    }
                                    else if(row[map.NameProperty<ns_hosonhansu>(k => k.CMT)].ToString().Length > 0)
                                    {
                                        nsItem = _ns_hosonhansuSrv.GetNSByCMT(congTyId, row[map.NameProperty<ns_hosonhansu>(k => k.CMT)].ToString());
                                    }
                                }

                                List<ns_hosonhansu_Luong> lstLuongNhanVien;
                                if (nsItem == null)
                                {
                                    // With no match, a new profile is created for the current
                                    // company; it has no stored salary, so a fresh salary record
                                    // is made below.
                                    nsItem = new ns_hosonhansu();
                                    nsItem.CongTyId = congTyId;
                                }
                                else
                                {
                                    // For a matched profile, the last record in the returned
                                    // salary list becomes the base for this row's salary values.
                                    lstLuongNhanVien = _ns_hosonhansu_LuongSrv.Get_ByMaNhanVien(nsItem.Ma);
                                    if (lstLuongNhanVien != null)
                                    {
                                        luongItem = lstLuongNhanVien.LastOrDefault();
                                    }
                                }

                                if (luongItem == null)
                                {
                                    luongItem = new ns_hosonhansu_Luong();
                                }
                                else
                                {
                                    // With its ID cleared, the reused record goes into the batch
                                    // passed to Add and keeps every value that the copy loop does
                                    // not overwrite.
                                    luongItem.ID = 0;
                                }


                                for (int i = 0; i < row.ItemArray.Length; i++)
                                {
                                    // Department columns, the code and the id are skipped here. The
                                    // department is resolved separately below, and a matched
                                    // profile keeps its stored code and id.
                                    if (dt.Columns[i].ColumnName != "PhongBan" && dt.Columns[i].ColumnName != "ChucVu" 
                                        && dt.Columns[i].ColumnName != Cls_ns_hosonhansu.xml_field_Ma
                                        && dt.Columns[i].ColumnName != map.NameProperty<ns_hosonhansu>(k=>k.Ma)
                                        && dt.Columns[i].ColumnName != map.NameProperty<ns_hosonhansu>(k=>k.PhongBanId)
                                        && dt.Columns[i].ColumnName != map.NameProperty<ns_hosonhansu>(k=>k.MaPhongBan))
                                    {
                                        // Each remaining cell is passed to both setters, so one
                                        // column can fill the profile, the salary record or both.
                                        SetObjectProperty(nsItem, dt.Columns[i].ColumnName, row[i]);                                        
                                        SetObject_LuongProperty(luongItem, dt.Columns[i].ColumnName, row[i]);
                                    }
                                }

                                // Trimmed after the copy so that spaces from the sheet are not
                                // stored with the insurance number.
                                if (nsItem.MaSoBHXH != null)
                                {
                                    nsItem.MaSoBHXH = nsItem.MaSoBHXH.Trim();
                                }
                                
                                // Uses CCNS, so CCNS must already have been copied from the row
                                // before this line runs.
                                nsItem.NgaySinh = ConvertProcess.ToStringByCCNS(nsItem.NgaySinh, nsItem.CCNS);

                                // Runs for new profiles and for matched ones missing a department
                                // code or id. A matched profile that has both keeps its stored
                                // department, because the copy loop skipped the department
                                // columns.
                                if (ConvertProcess.StrIsNullOrEmpty(nsItem.MaPhongBan) || nsItem.PhongBanId == 0)
                                {
                                    //lấy mã/id phòng ban vào 2 bảng nhân viên và lương
                                    if (row[map.NameProperty<ns_hosonhansu>(k => k.PhongBanId)].GetType() == typeof(string))
                                    {
                                        // Text must parse as an integer, and a cell of any other
                                        // type must be a boxed int or the cast below throws.
                                        // Either failure lands in the catch and aborts the save
                                        // before anything is written, since all writes come after
                                        // the loop.
                                        nsItem.PhongBanId = int.Parse(row[map.NameProperty<ns_hosonhansu>(k => k.PhongBanId)].ToString());

                                        // The salary record stores the department id as text, not
                                        // the department code.
                                        luongItem.PhongBan = row[map.NameProperty<ns_hosonhansu>(k => k.PhongBanId)].ToString();
                                    }
                                    else
                                    {
                                        nsItem.PhongBanId = (int)row[map.NameProperty<ns_hosonhansu>(k => k.PhongBanId)];

                                        luongItem.PhongBan = row[map.NameProperty<ns_hosonhansu>(k => k.PhongBanId)].ToString();
                                    }
                                    // lấy thêm mã phòng ban để tránh trùng mã NV
                                    List<ns_phongban> listPB = _Ins_phongbanService.Get_ByID(nsItem.PhongBanId);
                                    if (listPB != null && listPB.Count > 0)
                                    {
                                        // The first department found for the id supplies the code;
                                        // if none is found, MaPhongBan keeps its previous value.
                                        nsItem.MaPhongBan = listPB.FirstOrDefault().Ma;
                                    }
                                }

                                nsItem.CongTyId = DangNhap.ThongTinCongTy.ID;
                                lstHSNV.Add(nsItem);

                                if (ConvertProcess.IsNotNullOrEmpty(luongItem.MucLuong))
                                {
                                    if (Convert.ToDouble(luongItem.MucLuong) > 0)
                                    {
                                        luongItem.TuyChonMucDong = false;
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(luongItem.HSL_CB) > 0)
                                        {
                                            luongItem.TuyChonMucDong = true;
                                        }
                                        else
                                        {
                                            luongItem.TuyChonMucDong = false;
                                        }
                                    }
                                }
                                else
                                {

                                    if (Convert.ToDouble(luongItem.HSL_CB) > 0)
                                    {
                                        luongItem.TuyChonMucDong = true;
                                    }
                                    else
                                    {
                                        luongItem.TuyChonMucDong = false;
                                    }

                                }

                                // A profile with no code gets a GUID as its code. Ma_Luong
                                // links the salary record to the profile's code.
                                if (ConvertProcess.IsNullOrEmpty(nsItem.Ma))
                                {
                                    nsItem.Ma = Guid.NewGuid().ToString();
                                }
                                luongItem.Ma_Luong = nsItem.Ma;

                                lstLuong.Add(luongItem);


                                // One contract record per row, keyed by the profile code and
                                // holding the department id as text.
                                var listItem = new ns_hosonhansu_HDLD()
                                {
                                    Ma_HDLD = nsItem.Ma,
                                    PhongBan = nsItem.PhongBanId.ToString()
                                };
                                ns_hosonhansu_HDLDs.Add(listItem);
                            }
                            // Profiles are written first, then the salary and contract records
                            // that carry their codes. An exception after this point keeps the form
                            // open, and nothing in this method undoes the batches already written.
                            _ns_hosonhansuSrv.AddOrUpdate(lstHSNV);

                            Properties.Settings.Default.isSyncHSNS = false;
                            _ns_hosonhansu_LuongSrv.Add(lstLuong);
                            _ns_hosonhansu_HDLDSrv.Add(ns_hosonhansu_HDLDs);
                            // Replaced with only the profiles handled by this import.
                            listResult = new List<ns_hosonhansu>();
                            listResult.AddRange(lstHSNV);
                            //thêm chức vụ
                            IList<ns_hosonhansu> listNS = _ns_hosonhansuSrv.Get_All();
                            // Scans every stored profile, not just the imported ones. A profile
                            // qualifies when its CCNS text is longer than five characters and the
                            // sixth is "1": "000001" qualifies, while "00000" is too short.
                            List<string> temp = listNS.Where(_ => _.CCNS != null && _.CCNS.ToString().Length > 5 && _.CCNS.ToString().Substring(5, 1) == "1").Select(x => x.ChucVuNew).ToList();
                            // Only positions with a non-empty code count as existing, and they are
                            // compared by name.
                            List<string> temp1 = ns_chucvus.Where(_ => !string.IsNullOrEmpty(_.Ma)).Select(x => x.Ten).ToList();
                            // Except also removes repeats, so a name shared by many profiles is
                            // added once; names are matched with default case-sensitive string
                            // equality.
                            List<string> temp2 = temp.Except(temp1).ToList();
                            _ns_chucvuService.Add(ToListChucVu(temp2));
                            // Reached only when every write above completes without an exception.
                            Close();
                        }
                        catch (Exception ex)
                        {
                            // Any failure in building or writing the batches is shown here, and
                            // the form stays open.
                            FormatProcess.ShowException(ex, false, "");
                        }
                    }
                }
            }
        }

        private void btnChoosen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog()
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                RestoreDirectory = true,
                Title = AlertResource.Warning_ChooseFileExampleForm,
                FileName = "",
                Filter = Constv.FilterOnlyExcel,
                ValidateNames = true,
                SupportMultiDottedExtensions = false,
                Multiselect = false
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The extension comparison ignores case, so a file ending in ".XLS" is accepted.
                // Import reads the binary .xls format only.
                if (!File.Exists(dialog.FileName) || !".xls".Equals(Path.GetExtension(dialog.FileName), StringComparison.OrdinalIgnoreCase))
                {
                    new FMessage(new Error(), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok();
                }
                else
                {
                    FileName = dialog.FileName;
                    // Import runs only for an existing file with an .xls extension, after its path
                    // has been stored in FileName.
                    Import();
                }
            }
        }



        /// <summary>
        /// Wraps each name in a new position with no code, and an empty input gives an empty list.
        /// Because these positions have no code, the name comparison above does not count them as
        /// existing on later saves.
        /// </summary>
        private IList<ns_chucvu> ToListChucVu(IList<string> list)
        {
            IList<ns_chucvu> lst = new List<ns_chucvu>();

            foreach (string str in list)
            {
                ns_chucvu item = new ns_chucvu();
                item.Ma = null;
                item.Ten = str;
                lst.Add(item);
            }
            return lst;
        }
    }
}
