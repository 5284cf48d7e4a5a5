/*
 * Part of the TK01_TS grid control. It loads the detail records for IdRef into a DataTable bound
 * to the grid, and it holds the row checks used on that table. LoadDetail first deletes records
 * whose HoTen contains the NS_HOSONHANSU marker but matches no personnel code of the current
 * company. It then converts the list to a table, filters it, hooks the column events and binds the
 * table to ugDanhSach. Last, it fills each grid row's dependent dropdown lists. Both column events
 * go to BatLoiDongCotSai.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using nhibernateCor.IService;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Compares every pair of rows by the string value of the named column. When two non-empty
        /// values are equal, both rows are highlighted with the error message and the result
        /// becomes true. The break leaves only the inner loop, so each row is paired with its first
        /// later duplicate. A table with fewer than two rows returns false.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool _ok = false;

            if (dt.Rows.Count > 1)
            {
                for (int k = 1; k < dt.Rows.Count; k++)
                    dt.Rows[k].HighlightColumnInColumnClear(dt.Rows[k].Table.Columns[value]);
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Blank values never count as duplicates. With the values "A", "", "A",
                        // rows 0 and 2 are flagged and the blank row is not.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty())
                        {
                            _ok = true;
                            dt.Rows[i].HighlightColumnInRowGet(dt.Columns[value], "ValiErr:Trùng mã tham gia BHXH với dòng khác");
                            dt.Rows[j].HighlightColumnInRowGet(dt.Columns[value], "ValiErr:Trùng mã tham gia BHXH với dòng khác");
                            break;
                        }
                    }
                }
            }
            return _ok;
        }

        /// <summary>
        /// Returns true as soon as any cell in any row holds non-empty text. It returns false for a
        /// table with no rows or with all cells blank. The break leaves only the column loop, but
        /// once the result is true it stays true.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool _ok = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            _ok = true;
                            break;
                        }
                    }
                }
            }
            return _ok;
        }
        /// <summary>
        /// Whichever column changed, this clears the highlight on the row's NgayCap column and
        /// returns true.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool _ok = true;

            row.HighlightColumnInColumnClear(row.Table.Columns[_mapName.NameProperty(x => x.NgayCap)]);
            return _ok;
        }

        protected override void LoadDetail()
        {
            try
            {
                // The ids queued for deletion and the detail dictionary start empty on every load.
                IdDelete = new List<int>();
                _dictionaryhsChiTiet = new Dictionary<int, IList<hs_TK01TS_po>>();
                _dshsTk01TsDT = _hsTk01TsDTSrv.GetList(IdRef);
                if(_dshsTk01TsDT != null)
                foreach (var itemhstk in _dshsTk01TsDT)
                {
                    if (!string.IsNullOrEmpty(itemhstk.HoTen))
                    {
                        if (itemhstk.HoTen.Contains("NS_HOSONHANSU"))
                        {
                            bool tt = false;
                            // The company's personnel list is fetched again for each record that
                            // carries the marker.
                            foreach (ns_hosonhansu it in _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID))
                            {
                                if (itemhstk.HoTen.Equals(it.Ma))
                                {
                                    tt = true;
                                    break;
                                }
                            }
                            if (tt == false)
                            {
                                // xoa
                                _hsTk01TsDTSrv.DeleteByMa(itemhstk.HoTen);
                            }
                        }
                    }
                    // Reassigning the field does not change the sequence the foreach is walking.
                    // The loop keeps enumerating the list fetched before it, so only the final
                    // refreshed list is used afterwards.
                    _dshsTk01TsDT = _hsTk01TsDTSrv.GetList(IdRef);
                }
                // The empty table from GetTable is what gets bound when the service returns null.
                _dtTk01Ts = GetTable();
                if (_dshsTk01TsDT != null)
                {
                   
                        _dtTk01Ts = ConvertTk01TsToDatatable(_dshsTk01TsDT,true);
                }
                // The handlers are attached after LocDuLieu, so column changes it makes on this
                // table do not trigger BatLoiDongCotSai.
                LocDuLieu();
                (_dtTk01Ts).ColumnChanged += ColumnChanged;
                (_dtTk01Ts).ColumnChanging += ColumnChanging;
                ugDanhSach.DataSource = _dtTk01Ts;
                // Grid rows exist only after the data source is set, so the value lists are loaded
                // per row here.
                foreach (var ultraRow in ugDanhSach.Rows)
                {
                    LoadValueListToRow(ultraRow);
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading is reported through ShowException instead of reaching
                // the caller.
                ex.ShowException();
            }
        }

        /// <summary>
        /// Cascades the lookup lists from each row's stored codes across three address groups. A
        /// province code selects that province's district list. A district code together with its
        /// province code selects the ward list. For example, if NOIKHAITINHTHANH holds a code,
        /// NOIKHAIQUANHUYEN gets that province's districts. The ward list is set only when both the
        /// district and province cells are non-empty.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            var value = ultraRow.Cells[_mapName.NameProperty(x => x.NOIKHAITINHTHANH)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(x => x.NOIKHAIQUANHUYEN)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(value.ToString());
            }

            value = ultraRow.Cells[_mapName.NameProperty(x => x.NOIKHAIQUANHUYEN)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                string value2 = ultraRow.Cells[_mapName.NameProperty(x => x.NOIKHAITINHTHANH)].Value.ToString();
                if (!string.IsNullOrEmpty(value2.ToString()))
                    ultraRow.Cells[_mapName.NameProperty(x => x.NOIKHAIPHUONGXA)].ValueList = CaseClass.Vlsdm_xaByma_huyen(value.ToString(), value2.ToString());
            }

            value = ultraRow.Cells[_mapName.NameProperty(x => x.HoKhauTinhThanh)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(x => x.HoKhauQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(value.ToString());
            }

            value = ultraRow.Cells[_mapName.NameProperty(x => x.HoKhauQuanHuyen)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                string value2 = ultraRow.Cells[_mapName.NameProperty(x => x.HoKhauTinhThanh)].Value.ToString();
                if (!string.IsNullOrEmpty(value2.ToString()))
                    ultraRow.Cells[_mapName.NameProperty(x => x.HoKhauPhuongXa)].ValueList = CaseClass.Vlsdm_xaByma_huyen(value.ToString(), value2.ToString());

            }

            value = ultraRow.Cells[_mapName.NameProperty(x => x.DiaChiTinhThanh)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(x => x.DiaChiQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(value.ToString());
            }

            value = ultraRow.Cells[_mapName.NameProperty(x => x.DiaChiQuanHuyen)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                string value2 = ultraRow.Cells[_mapName.NameProperty(x => x.DiaChiTinhThanh)].Value.ToString();
                if(!string.IsNullOrEmpty(value2.ToString()))
                    ultraRow.Cells[_mapName.NameProperty(x => x.DiaChiXaPhuong)].ValueList = CaseClass.Vlsdm_xaByma_huyen(value.ToString(), value2.ToString());
            }

            value = ultraRow.Cells[_mapName.NameProperty(x => x.DangKyKCBTinhThanh)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                // The hospital list follows the KCB province. When that cell is empty,
                // GetTinhThanhBenhVien receives the empty province along with the current hospital
                // value.
                ultraRow.Cells[_mapName.NameProperty(x => x.DangKyKCB)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(value.ToString());
            }
            else
                CaseClass.GetTinhThanhBenhVien(ultraRow, ultraRow.Cells[_mapName.NameProperty(x => x.DangKyKCBTinhThanh)].Value.ToString(), ultraRow.Cells[_mapName.NameProperty(x => x.DangKyKCB)].Value.ToString());
        }

        /// <summary>
        /// ColumnChanging fires before the new value is committed and ColumnChanged fires after it,
        /// so the highlight is cleared at both points.
        /// </summary>
        private void ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }
    }
}
