/*
 * Imports a backup Excel sheet into the grid of the D05TS_595 form: the user picks a sheet through
 * FrmReadExcel, then the grid's table is rebuilt from the template rows returned by _dtService.
 * Each editable template slot is filled with the people found under the matching heading block of
 * the sheet, and their member rows are parsed into ThanhVien_595 objects. Missing money amounts
 * are derived from rates, months and tyletinh. In add mode the old named rows of each slot are
 * kept; in replace mode every saved old row is queued in IdDelete. The grid is then rebound,
 * recoloured, re-totalled and marked unsaved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Service;
using vBHXH.Utils;
using vBHXH.Frm;
using nhibernateCor.Domain;
using sdenum;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region Func
        // Náº¡p dá»¯ liá»‡u backup tá»« excel
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NapDuLieu()
        {
            // The two strings are handed to the Excel reader dialog as they stand; the dialog's
            // Table and AddNew are read only after it returns OK.
            Frm.FrmReadExcel frm = new Frm.FrmReadExcel("D05TS-595", "C3-BH");
            // The import table starts from GetTable's columns; the extra string columns added
            // below let the dialog accept these sheet columns too.
            DataTable dtImport = GetTable();
            dtImport.Columns.Add("KyHieu_BHXH", typeof(string));
            dtImport.Columns.Add("Cap_DVHC_NoiDKKCB_TE6", typeof(string));
            dtImport.Columns.Add("TenCSKCB_BID", typeof(string));
            dtImport.Columns.Add("NgayHienDien", typeof(string));
            dtImport.Columns.Add("Luong_PCKV", typeof(string));
            dtImport.Columns.Add("PhuCapDocHai", typeof(string));
            dtImport.Columns.Add("TyLeHuongBHXH", typeof(string));
            dtImport.Columns.Add("MucLuong_HS", typeof(string));
            dtImport.Columns.Add("LuongDongBHXH_Tien", typeof(string));
            dtImport.Columns.Add("LuongBHXH_Tien", typeof(string));
            // The members' columns that GetThanhVien_595 reads.
            foreach (string tv in CotThanhVien_595)
                dtImport.Columns.Add(tv, typeof(string));
            
            // The dialog is offered the full column set of dtImport; if the user cancels, nothing
            // in the grid changes.
            if (frm.ShowDialog(dtImport.Columns, 6, new string[] { "ID" }) == DialogResult.OK)
            {
                try
                {
                    // From here on, every exit path closes this loading form: the empty-sheet
                    // return, the null-table return, the normal end and the catch block.
                    ZThreadLoadingFrm.ShowForm("Vui lòng chờ trong giây lát ....", 0);
                    
                    // Only the keys are read in this method: a template row that follows a key row
                    // is the slot to fill, and a sheet row whose STT is any key ends a person
                    // block.
                    Dictionary<D05TS595Enum, D05TS595Enum> menuChain = new Dictionary<D05TS595Enum, D05TS595Enum>()
                            {
                                { D05TS595Enum.TangTieuDeLaoDong, D05TS595Enum.TangTieuDeMucDong},
                                { D05TS595Enum.TangTieuDeMucDong, D05TS595Enum.CongTang},
                                { D05TS595Enum.GiamTieuDeLaoDong, D05TS595Enum.GiamTieuDeMucDong},
                                { D05TS595Enum.GiamTieuDeMucDong, D05TS595Enum.CongGiam}
                            };
                    
                    // AddNew selects between add mode (old named rows kept, new members appended)
                    // and replace mode (all saved old rows queued for deletion).
                    bool isAddNew = frm.AddNew;
                   // Table vá»«a Import
                    DataTable dtExcel = frm.Table;
                    if (frm.Table.Rows.Count <= 0)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show("Dữ liệu nạp vào không hợp lệ", "Thông bao", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The copy must be taken before Clear, because _tableNhanSu is the same
                    // DataTable instance the grid is bound to, so clearing it would also lose the
                    // old rows.
                    var listOldThanhVien = (ugDanhSach.DataSource as DataTable).Copy();
                    _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                    _tableNhanSu.Clear();
                    
                    if (dtExcel != null)
                    {
                        // Every returned row is appended below as a template row, and each one's
                        // STT must hold a value, since STT.Value is read and cast to D05TS595Enum.
                        IList<hs_D05TS_595_dt>  dsDatas = _dtService.GetAllByIDRef(-1);
                        var listThanhVien = new List<nhibernateCor.Domain.ThanhVien_595>();
                        if (dsDatas != null && dsDatas.Count > 0)
                        {
                            for (int i = 0; i < dsDatas.Count; i++)
                            {
                                var d05TrongDanhSach = dsDatas[i];
                                var dsTsEnum = (D05TS595Enum)d05TrongDanhSach.STT.Value;
                                
                                // Only editable slots receive imported people; other template rows
                                // are copied as they are at the end of the loop.
                                if (CheckEnumD05TS595.IsColumnEdit(dsTsEnum))
                                {
                                    // A slot is filled only when the old grid had at least one
                                    // row, it is past the first two template rows, and the
                                    // template row just above it is a menuChain heading.
                                    if (dtExcel.Rows.Count > 0 && listOldThanhVien.Rows.Count >= 1 && i > 1 && menuChain.ContainsKey((D05TS595Enum)dsDatas[i - 1].STT.Value))
                                    {
                                        for (int index = 0; index < dtExcel.Rows.Count; index++)
                                        {
                                            // Rows with a blank STT are skipped before the cast,
                                            // so only heading or numbered rows can start a block.
                                            if(string.IsNullOrEmpty(dtExcel.Rows[index]["STT"].ToString()))
                                                continue;
                                            var d05TsEnumExcel = (D05TS595Enum)dtExcel.Rows[index]["STT"];
                                            // The sheet heading must equal the heading just above
                                            // this slot; e.g. if template row i-1 is
                                            // TangTieuDeMucDong, the people listed under the sheet
                                            // row with that STT fill slot i.
                                            if (menuChain.ContainsKey(d05TsEnumExcel) && (int)d05TsEnumExcel == dsDatas[i - 1].STT.Value)
                                            {
                                                var j = index + 1;
                                                
                                                // The scan reads through to the sheet's last row, so
                                                // a person on the final row is imported.
                                                while (j < dtExcel.Rows.Count)
                                                {
                                                    // STT is compared as text with each key's integer
                                                    // value, so a following heading of any kind ends
                                                    // this block.
                                                    if (menuChain.Any(item => dtExcel.Rows[j]["STT"].ToString() == ((int)item.Key).ToString()))
                                                    {
                                                        index = j - 1;
                                                        break;
                                                    }
                                                    // A row with a blank HoTen at this level is not a
                                                    // new person and is passed over by the j++ below.
                                                    if (dtExcel.Rows[j][_mapName.NameProperty(t => t.HoTen)].ToString().Trim() != string.Empty)
                                                    {
                                                        var newEmptyRow = _tableNhanSu.NewRow();
                                                        // Every column of the grid table is copied by name,
                                                        // so the sheet table must contain each of them or
                                                        // the DataRow indexer throws.
                                                        foreach (DataColumn cell in newEmptyRow.Table.Columns)
                                                        {
                                                            newEmptyRow[cell.ColumnName] = dtExcel.Rows[j][cell.ColumnName];
                                                        }
                                                        
                                                        // The three support amounts are derived only when
                                                        // the poverty standard box has a value, and each
                                                        // only when its rate and Sothang are set and its
                                                        // amount is still empty.
                                                        if (txtMucChuanNgheo.Value.IsNotNullOrEmpty())
                                                        {
                                                            if (newEmptyRow[_mapName.NameProperty(t => t.TyLeNSDP)].IsNotNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.TienNSDP)].IsNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.Sothang)].IsNotNullOrEmpty())
                                                            {
                                                                // double.Parse throws on non-numeric text; the catch
                                                                // block then shows the error and the import stops.
                                                                var tylenSdp = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.TyLeNSDP)].ToString());
                                                                var mucChuan = double.Parse(txtMucChuanNgheo.Value.ToString());
                                                                var soThang = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.Sothang)].ToString());
                                                                // Amount = standard × rate% × tyletinh × months;
                                                                // e.g. 1,000,000 × (30 / 100) × tyletinh × 12 gives
                                                                // 3,600,000 × tyletinh.
                                                                newEmptyRow[_mapName.NameProperty(t => t.TienNSDP)] = mucChuan * (tylenSdp / 100.0) * tyletinh * soThang;
                                                            }
                                                            
                                                            if (newEmptyRow[_mapName.NameProperty(t => t.TyLeHoTroKhac)].IsNotNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.TienHoTroKhac)].IsNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.Sothang)].IsNotNullOrEmpty())
                                                            {
                                                                var tylehotrokhac = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.TyLeHoTroKhac)].ToString());
                                                                var mucChuan = double.Parse(txtMucChuanNgheo.Value.ToString());
                                                                var soThang = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.Sothang)].ToString());
                                                                newEmptyRow[_mapName.NameProperty(t => t.TienHoTroKhac)] = mucChuan * (tylehotrokhac / 100.0) * tyletinh * soThang;
                                                            }
                                                            
                                                            if (newEmptyRow[_mapName.NameProperty(t => t.TyleNSNN)].IsNotNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.TienHotro)].IsNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.Sothang)].IsNotNullOrEmpty())
                                                            {
                                                                var tylehotronnquocgia = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.TyleNSNN)].ToString());
                                                                var mucChuan = double.Parse(txtMucChuanNgheo.Value.ToString());
                                                                var soThang = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.Sothang)].ToString());
                                                                newEmptyRow[_mapName.NameProperty(t => t.TienHotro)] = mucChuan * (tylehotronnquocgia / 100.0) * tyletinh * soThang;
                                                            }
                                                        }
                                                        
                                                        // Tongtien is derived before TienTudong below,
                                                        // because that step needs a total; e.g. MucTien
                                                        // 250,000 and Sothang 12 give 3,000,000 × tyletinh.
                                                        if (newEmptyRow[_mapName.NameProperty(t => t.MucTien)].IsNotNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.Tongtien)].IsNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.Sothang)].IsNotNullOrEmpty())
                                                        {
                                                            var mucTien = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.MucTien)].ToString());
                                                            var soThang = double.Parse(newEmptyRow[_mapName.NameProperty(t => t.Sothang)].ToString());
                                                            newEmptyRow[_mapName.NameProperty(t => t.Tongtien)] = mucTien * soThang * tyletinh;
                                                        }

                                                        // Runs after the support amounts so they can be
                                                        // subtracted; a missing support amount counts as 0.
                                                        if (newEmptyRow[_mapName.NameProperty(t => t.Tongtien)].IsNotNullOrEmpty() && newEmptyRow[_mapName.NameProperty(t => t.TienTudong)].IsNullOrEmpty())
                                                        {
                                                            var tiennsdp = newEmptyRow[_mapName.Name(t => t.TienNSDP)].IsNullOrEmpty() ? 0 : double.Parse(newEmptyRow[_mapName.Name(t => t.TienNSDP)].ToString());
                                                            var tienhotrokhac = newEmptyRow[_mapName.Name(t => t.TienHoTroKhac)].IsNullOrEmpty() ? 0 : double.Parse(newEmptyRow[_mapName.Name(t => t.TienHoTroKhac)].ToString());
                                                            var tienhtnnquocgia = newEmptyRow[_mapName.Name(t => t.TienHotro)].IsNullOrEmpty() ? 0 : double.Parse(newEmptyRow[_mapName.Name(t => t.TienHotro)].ToString());
                                                            var tongTien = double.Parse(newEmptyRow[_mapName.Name(t => t.Tongtien)].ToString());
                                                            // The self-paid part is the total minus all support,
                                                            // floored at 0; e.g. 3,000,000 − 900,000 − 0 −
                                                            // 600,000 = 1,500,000, while support above the total
                                                            // gives 0.
                                                            newEmptyRow[_mapName.NameProperty(t => t.TienTudong)] = tongTien - tiennsdp - tienhotrokhac - tienhtnnquocgia > 0.0 ? tongTien - tiennsdp - tienhotrokhac - tienhtnnquocgia : 0;
                                                        }
                                                        
                                                        // The row takes the slot's STT, not the sheet's, and
                                                        // ID 0 marks it as a new record.
                                                        newEmptyRow["STT"] = dsTsEnum;
                                                        newEmptyRow["ID"] = 0;
                                                        // The generated key is stored both in the row and in
                                                        // the keyThanhVien field and added to listkey; the
                                                        // same key goes to every GetThanhVien_595 call for
                                                        // this person and their member rows.
                                                        newEmptyRow[_mapName.NameProperty(t => t.ID_TK01)] = keyThanhVien = RanDomGuid(listkey);
                                                        listkey.Add(keyThanhVien);
                                                        
                                                        newEmptyRow[_mapName.NameProperty(t => t.PhuLuc)] = "PL-595";
                                                        
                                                        if (this.listTV != null && this.listTV.Count > 0)
                                                            this.listTV.Clear();
                                                        else
                                                            this.listTV = new List<nhibernateCor.Domain.ThanhVien_595>();
                                                        
                                                        var thanhVien_595 = new nhibernateCor.Domain.ThanhVien_595();
                                                        // Only members that GetThanhVien_595 accepts
                                                        // (returns true for) are kept.
                                                        if (GetThanhVien_595(dtExcel.Rows[j], thanhVien_595, listkey, keyThanhVien))
                                                        {
                                                            listTV.Add(thanhVien_595);
                                                        }
                                                        
                                                        // A following row with a blank HoTen holds another
                                                        // member of the same household, so the member rows
                                                        // are read until the next named row.
                                                        if (j + 1 < dtExcel.Rows.Count && string.IsNullOrEmpty(dtExcel.Rows[j + 1][_mapName.NameProperty(t => t.HoTen)].ToString()))
                                                        {
                                                            for (var nextRow = j + 1; nextRow < dtExcel.Rows.Count; nextRow++)
                                                            {
                                                                thanhVien_595 = new nhibernateCor.Domain.ThanhVien_595();
                                                                if (GetThanhVien_595(dtExcel.Rows[nextRow], thanhVien_595, listkey, keyThanhVien))
                                                                {
                                                                    listTV.Add(thanhVien_595);
                                                                }
                                                                // The scan stops at the last row or just before the
                                                                // next named row; e.g. named rows 10 and 13 with
                                                                // blanks 11 and 12 leave j at 12, so the j++ below
                                                                // resumes at 13.
                                                                if (nextRow + 1 >= dtExcel.Rows.Count || !string.IsNullOrEmpty(dtExcel.Rows[nextRow + 1][_mapName.NameProperty(t => t.HoTen)].ToString()))
                                                                {
                                                                    j = nextRow;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                            
                                                        // DaCoPhuLuc (Boolean) is false only when the household has
                                                        // no usable members and no head-of-household name.
                                                        // Otherwise it is true.
                                                        if (listTV.Count <= 0 && newEmptyRow[_mapName.NameProperty(t => t.HoTen_ChuHo)].IsNullOrEmpty())
                                                        {
                                                            newEmptyRow[_mapName.NameProperty(t => t.DaCoPhuLuc)] = false;
                                                        }
                                                        else
                                                        {
                                                            newEmptyRow[_mapName.NameProperty(t => t.DaCoPhuLuc)] = true;
                                                        }
                                                        
                                                        listThanhVien.AddRange(listTV);
                                                        
                                                        if (!string.IsNullOrEmpty(newEmptyRow[_mapName.NameProperty(t => t.HoTen)].ToString()))
                                                            _tableNhanSu.Rows.InsertAt(newEmptyRow, _tableNhanSu.Rows.Count);
                                                    }
                                                    
                                                    j++;
                                                }
                                                
                                                // Only the first sheet heading that matches this
                                                // slot is imported; the search over the sheet ends
                                                // here.
                                                break;
                                            }
                                        }
                                    }
                                    
                                    // Add mode keeps old data only when the old grid had at least
                                    // one row with a non-blank HoTen.
                                    if(isAddNew 
                                        && listOldThanhVien.AsEnumerable().Any(m => m[_mapName.NameProperty(t=>t.HoTen)].ToString().Trim() != string.Empty)
                                    )
                                    {
                                        if (listOldThanhVien.Rows.Count >= 1)
                                        {
                                            // Keep the old rows of this slot (their STT is the
                                            // slot's). The old grid always holds the slot's own
                                            // template row, so CopyToDataTable has a row to copy.
                                            foreach (DataRow groupRow in listOldThanhVien.AsEnumerable()
                                                                                        .Where(t => Utils.ConvertProcess.ToInt(t["STT"]) == (int)dsTsEnum)
                                                                                        .CopyToDataTable().Rows)
                                            {
                                                // Old rows keep their own IDs, so the add-mode check
                                                // below does not queue them for deletion.
                                                var loaiNb = _tableNhanSu.NewRow();
                                                foreach (DataColumn cell in loaiNb.Table.Columns)
                                                {
                                                    loaiNb[cell.ColumnName] = groupRow[cell.ColumnName];
                                                }
                                        
                                                // Rows with a blank HoTen, such as the copied
                                                // template row itself, are not put back.
                                                if (!string.IsNullOrEmpty(loaiNb[_mapName.NameProperty(t => t.HoTen)].ToString()))
                                                    _tableNhanSu.Rows.InsertAt(loaiNb, _tableNhanSu.Rows.Count);
                                            }
                                        }
                                        
                                    }
                                }
                                // Every template row, editable or not, is rebuilt from the domain
                                // object with ID 0, so the save treats it as new.
                                var newRow = DataTableProcess.CreateRow<nhibernateCor.Domain.hs_D05TS_595_dt>(_tableNhanSu, d05TrongDanhSach);
                                newRow["ID"] = 0;
                                _tableNhanSu.Rows.Add(newRow);
                            }
                        }
                        
                        // Replace mode: every old row with a positive ID is queued for deletion,
                        // and the member list is replaced by the newly read members.
                        if (!isAddNew)
                        {
                            foreach (DataRow r in listOldThanhVien.Rows)
                            {
                                // The (int) cast expects the ID cell to hold a boxed int.
                                if (r["ID"] != null && r["ID"].ToString().Trim() != string.Empty && (int)r["ID"] > 0)
                                {
                                    IdDelete.Add((int)r["ID"]);
                                }
                            }
                            this.listThanhVien = listThanhVien;
                        }
                        else
                        {
                            // The saved old rows not put back (the section rows, rebuilt with ID 0)
                            // are queued in IdDelete, so a save keeps each section row once.
                            foreach (DataRow r in listOldThanhVien.Rows)
                            {
                                // Rows are matched by ID value; old rows carried back in add mode
                                // keep their ID and so stay off the delete list.
                                if (Utils.ConvertProcess.ToInt(r["ID"]) > 0 && !_tableNhanSu.AsEnumerable().Any(n => n["ID"].Equals(r["ID"])))
                                    IdDelete.Add((int)r["ID"]);
                            }
                            // Add mode appends the new members to those already held.
                            this.listThanhVien.AddRange(listThanhVien);
                        }
                        // Rebinding and recalculating follow the import; issaved is set to false
                        // so the form counts the grid as changed.
                        ugDanhSach.DataSource = _tableNhanSu;
                        ChangeColor(ugDanhSach.DisplayLayout.Bands[0]);
                        UpdateGrid();
                        UpdateSoSoBHXH();
                        TinhTongTangGiam();
                        ZThreadLoadingFrm.CloseForm();
                        issaved = false;
                    }
                    else
                    {
                        // A null sheet table ends the import with no message.
                        ZThreadLoadingFrm.CloseForm();
                        return;
                    }
                }
                catch (Exception exception)
                {
                    // Any exception during the import closes the loading form first, then shows
                    // the error.
                    ZThreadLoadingFrm.CloseForm();
                    FormatProcess.ShowException(exception);
                }
            }
        }
        #endregion
    }
}
