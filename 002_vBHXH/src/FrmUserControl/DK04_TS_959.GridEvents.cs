/*
 * Grid and form event handlers for the DK04 959 screen. Handlers keep each row's sotiencanngansach
 * in step with its songuoi count, the shared luongcb value and the support rate held in
 * tylekduochotro, which txtTyLeNSHoTro updates. They also attach lookup lists to grid cells: a
 * staff combo on hoten_nhan_su and hospital lists cached per province code in
 * _dic_ListBenhVien_Cache. The remaining handlers start a copy through SaoChep after the copy form
 * closes, and a data sync through linkdata after the link form closes.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using qualaza; 
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.Frm;
using System.Data.SqlClient;
using nhibernateCor;
using nhibernateDa;


namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959 : vBHXH.Base.FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddValueListNhanSu()
        {
            UltraGridBand band = uG_DK04_959.DisplayLayout.Bands[0];
            // With no staff loaded, hoten_nhan_su keeps whatever value list it already had.
            if (_nhansu != null && _nhansu.Count > 0)
            {
                Dictionary<string, vBHXH.Base.ItemCombo> dicColumn = new Dictionary<string, vBHXH.Base.ItemCombo>();
                // Only the idns column is described, so the combo shows it under the caption "Tên
                // nhân sự".
                dicColumn.Add(_mapName.NameProperty(c => c.idns), new vBHXH.Base.ItemCombo() { Hidden = false, Caption = "Tên nhân sự" });
                UltraCombo vlstNhanSu = vBHXH.Base.CaseClass.CreateComboValueList<ns_hosonhansu>(this, _nhansu, "MaHoSo", _mapName.NameProperty(c => c.idns), dicColumn);
                band.Columns["hoten_nhan_su"].ValueList = vlstNhanSu;
                // Typing suggests and appends matches, filtering on entries that contain the typed
                // text anywhere.
                band.Columns["hoten_nhan_su"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns["hoten_nhan_su"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // SaoChep runs only when the form flags isSaoChep; any exception is shown rather
                // than propagated.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_DK04_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Clearing songuoi also clears the amount, while a non-numeric value makes
                // int.Parse throw, and the catch rethrows it.
                if (e.Cell.Column.Key == "songuoi" && !string.IsNullOrEmpty((e.Cell.Value).ToString()))
                {
                    // The result is written to the active cell's row, not necessarily e.Cell's
                    // row. With 2 people, luongcb 1,000,000 and a 30 rate: 2 × 1,000,000 × 0.045 ×
                    // 70 × 0.01 = 63,000.
                    this.uG_DK04_959.ActiveCell.Row.Cells["sotiencanngansach"].Value = int.Parse(this.uG_DK04_959.ActiveCell.Row.Cells["songuoi"].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01;

                }
                else if (e.Cell.Column.Key == "songuoi" && string.IsNullOrEmpty((e.Cell.Value.ToString())))
                {
                    this.uG_DK04_959.ActiveCell.Row.Cells["sotiencanngansach"].Value = "";
                }
                // Any edit to a row whose visible flag is false sets it back to true.
                if (e.Cell != null && !string.IsNullOrEmpty((e.Cell.Row.Cells["visible"].Value).ToString()) &&  !(bool)e.Cell.Row.Cells["visible"].Value == true)
                {
                    e.Cell.Row.Cells["visible"].Value = true;
                }
                LoadValueListToRow(e.Cell.Column.Key, e.Cell.Row);
            }
            catch (Exception)
            {
                throw;
            }


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadValueListToRow(string CollumName, UltraGridRow ultraRow)
        {
            if (CollumName == "tentinhbenhvienkcb")
            {
                ValueList vlst;
                string filed_matinhbenhvienkcb = _mapName.NameProperty(c => c.MaTinhKCB);
                string filed_mabenhvienkcb = _mapName.NameProperty(c => c.MaBenhVienKCB);
                // The province code from MaTinhKCB is the cache key, so all rows in one province
                // share a single ValueList instance.
                string matinh = ultraRow.Cells[filed_matinhbenhvienkcb].Value.ToString();
                string mabenhvienkcb = ultraRow.Cells[CollumName].Value.ToString();
                if (!string.IsNullOrEmpty(mabenhvienkcb.ToString()))
                {
                    // The list for a province is built on first use and reused afterwards.
                    if (!_dic_ListBenhVien_Cache.ContainsKey(matinh))
                    {
                        _dic_ListBenhVien_Cache.Add(matinh, vBHXH.Base.CaseClass.Vlstdm_benhvienByma_tinh(matinh));
                    }
                    vlst = _dic_ListBenhVien_Cache[matinh];
                    ultraRow.Cells[filed_mabenhvienkcb].ValueList = vlst;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_DK04_959_CellListSelect(object sender, CellEventArgs e)
        {
            string colName = e.Cell.Column.Key;
            if (colName == _mapName.NameProperty(c => c.MaTinhKCB))
            {
                // Changing the province clears the hospital code, since a hospital from the old
                // province would not match the new list.
                e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaBenhVienKCB)].Value = DBNull.Value;
                e.Cell.Value = vBHXH.Utils.ConvertProcess.GetValueColumnList(e.Cell);
                LoadValueListToRow(e.Cell.Column.Key, e.Cell.Row);

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtTyLeNSHoTro_TextChanged(object sender, EventArgs e)
        {
            // An empty box counts as rate 0, and non-numeric text throws because nothing here
            // catches it.
            tylekduochotro = string.IsNullOrEmpty((this.txtTyLeNSHoTro.Text.ToString())) ? 0 : int.Parse(this.txtTyLeNSHoTro.Text.ToString());
            foreach (UltraGridRow row in uG_DK04_959.Rows)
            {
                // Rows with an empty songuoi are skipped and keep their current amount.
                if (!string.IsNullOrEmpty(row.Cells["songuoi"].Value.ToString()))
                {
                    row.Cells["sotiencanngansach"].Value = (int.Parse(row.Cells["songuoi"].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01).ToString();

                }
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnlinkdata_Click(object sender, EventArgs e)
        {
            try
            {
                bool _flagSearch=true;
                FrmLinkDataHSNS_DK04 f = new  FrmLinkDataHSNS_DK04(_flagSearch);
                
                // linkdata runs after the dialog closes whatever result the dialog returned.
                f.ShowDialog();
                 ZThreadLoadingFrm.ShowForm("Đang đồng bộ số liệu, xin chờ trong giây lát...", 0);
                 linkdata(f);
                f.Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                // The loading form is closed even when the dialog or the sync throws.
                ZThreadLoadingFrm.CloseForm();
            }
        }
    }
}
