/*
 * After a cell of the D03-TS (595) grid leaves edit mode, this handler fills in and recalculates
 * the active row. When the edited HoTen cell holds a code found in _lstNhanSu, it copies that
 * person's record and latest salary into the row. It also drops the row's members from
 * listThanhVien, adds members built from the person's stored family records, and sets the addendum
 * flag. It then fills defaults, reloads the row object or recomputes the amount, and revalidates
 * the row through BatLoiDongCotSai. Errors are shown to the user and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

using nhibernateCor.Domain;
using NHibernate;
using sdenum;
using System.Linq;
using qualaza;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Windows;
using System.ServiceModel;
using SD.Ivan.Signning;
using Infragistics.Win;
using Infragistics.Shared;
using System.Net.Http;
using System.Net.Security;
using AppLimit.CloudComputing.SharpBox;

namespace vBHXH.FrmUserControl
{
	public partial class D03TS_595 : Base.FunctionControlHasGrid
	{
        #region Event
        private void uG_D03TS_595_AfterExitEditMode(object sender, EventArgs e)
		{
			try
			{
				if (ugDanhSach.ActiveCell != null)
				{
					UltraGridRow row = ugDanhSach.ActiveCell.Row;
					string key = ugDanhSach.ActiveCell.Column.Key;
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.HoTen))
					{
                        object ma = ugDanhSach.ActiveCell.Value;
						if (ma != null && !string.IsNullOrEmpty(ma.ToString()) )
						{
							
							if(_lstNhanSu!= null)
							{
								// The HoTen cell is matched against the person's Ma, so a value
								// that is not a known code leaves the row as typed.
								var lsthosoNhanSu = _lstNhanSu.FirstOrDefault(x => x.Ma == ma.ToString());
								if(lsthosoNhanSu != null)
								{
									ns_hosonhansu lstLuong=  lsthosoNhanSu;

                                    var listLuong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(lstLuong.Ma);
                                    // The last salary record returned is used. When there is none,
                                    // an empty record is used, so _Luong is never null below.
                                    if (listLuong != null && listLuong.Count > 0) _Luong = listLuong.ToList().LastOrDefault();
                                    else _Luong = new ns_hosonhansu_Luong();


                                    //=========Thong tin nhan su===========
                                    row.Fill_Data(lstLuong, MapTableName);
									// A person with no MaSoBHXH but with a SoSoBHXH gets that
									// number written into the MaSoBHXH column.
									if (lstLuong.MaSoBHXH.IsNullOrEmpty() && lstLuong.SoSoBHXH.IsNotNullOrEmpty())
                                        row.SetValue(_mapName.Name(x => x.MaSoBHXH), lstLuong.SoSoBHXH);
                                    // A positive salary becomes the amount. Otherwise groups 2 and
                                    // 3 get MucluongCS, and any other group keeps whatever amount
                                    // the row already has.
                                    if (_Luong.MucLuong.ToDecimal() > 0)
                                        row.SetValue(_mapName.NameProperty(x => x.TienDong), _Luong.MucLuong.ToDecimal());
                                    else if(ultraCBNhomDoiTuong.Value.ToInt()== 2 || ultraCBNhomDoiTuong.Value.ToInt() == 3)
                                        row.SetValue(_mapName.NameProperty(x => x.TienDong), MucluongCS);
                                    row.SetValue(_mapName.NameProperty(x => x.MaPhongBan), CaseClass.GetTenPhongBanbyMa(lstLuong.MaPhongBan));
                                    LoadList(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index]);
                                    var key_TK01 = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value;
                                    //=========Thanh vien===========//
                                    var lisgD = _nsgiadinhsrv.Get_ByMaNhanVien(ma.ToString());
                                    // Members already linked to this row through ID_TK01 are
                                    // removed. Those with ID > 0 are also queued in
                                    // DanhSachTVDelete.
                                    var list = listThanhVien.Where(x => x.Id_TK01 == key_TK01.ToString()).ToList();
                                    if (list.Count > 0)
                                    {
                                        foreach (ThanhVien_595 _ThanhVien in list)
                                        {
                                            if (_ThanhVien.ID > 0)
                                            {
                                                DanhSachTVDelete.Add(_ThanhVien.ID);
                                            }
                                            listThanhVien.Remove(_ThanhVien);
                                        }
                                    }
                                    if (lisgD != null && lisgD.Count > 0)
                                    {
                                        listTV = CaseClass.ToDSThanhVien(lisgD).ToList();
                                        foreach (ThanhVien_595 _tv in listTV)
                                        {

                                            // Each new member gets a key from RanDomGuid, and the
                                            // key is added to listkey so later draws can see it.
                                            // The member is then marked "S" and linked to this row
                                            // through ID_TK01.
                                            keyThanhVien = RanDomGuid(listkey);
                                            listkey.Add(keyThanhVien);
                                            _tv.NguoiThamGia = "S";
                                            _tv.IdThanhVien = keyThanhVien;
                                            _tv.Id_TK01 = key_TK01.ToString();
                                        }
                                        listThanhVien.AddRange(listTV);
                                        row.SetValue(_mapName.NameProperty(x => x.DaCoPhuLuc), true);
                                    }
                                    else
                                    {
                                        // Without stored family records, the flag becomes true
                                        // when a household head name is present. It becomes false
                                        // only when no members remain for this row.
                                        list = listThanhVien.Where(x => x.Id_TK01 == key_TK01.ToString()).ToList();

                                        if (!ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value.IsNullOrEmpty())
                                            row.SetValue(_mapName.NameProperty(x => x.DaCoPhuLuc), true);
                                        else if (list.Count == 0)
                                        {
                                            row.SetValue(_mapName.NameProperty(x => x.DaCoPhuLuc), false);
                                        }
                                    }
                                }
                            }
                        }
                        // These defaults apply only after the HoTen cell is edited: a blank
                        // CheckChuHo becomes false and a blank XuatTK01 becomes true.
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CheckChuHo)].Value.IsNullOrEmpty())
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CheckChuHo)].Value = false;
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value.IsNullOrEmpty())
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value = true;
                    }
                    if (row.Cells[_mapName.NameProperty(x => x.HoTen)].Value.IsNotNullOrEmpty())
                    {
                        // This runs whichever column was edited: a named row in group 2 with a
                        // blank amount gets MucluongCS.
                        if (ultraCBNhomDoiTuong.Value.ToInt() == 2 && row.Cells[_mapName.NameProperty(x => x.TienDong)].Value.IsNullOrEmpty())
                            row.Cells[_mapName.NameProperty(x => x.TienDong)].Value = MucluongCS;
                    }
                    // Editing TienDong recomputes the amount due. Editing any other column reloads
                    // the row object through LoadObject.
                    if (key != _mapName.NameProperty(x => x.TienDong))
                        LoadObject(row, false);
                    else
                    {
                        TinhSoTienPhaiDong(row);
                    }
                    // Revalidation happens only when the grid row is bound to a DataRowView, so
                    // its errors refresh right after each edit.
                    if (row.ListObject != null)
                    {
                        this.BatLoiDongCotSai((row.ListObject as System.Data.DataRowView).Row);
                    }

                    
                }
                // _tableNhanSu is refreshed even when there is no active cell.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;


            }
			catch (Exception ex)
			{

                FormatProcess.ShowException(ex);
			}

        }
        #endregion
    }
}
