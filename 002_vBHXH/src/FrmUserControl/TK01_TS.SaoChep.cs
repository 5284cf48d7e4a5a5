/*
 * Copies the TK1-TS rows of another record into this grid, either alongside the current rows or in
 * place of them. SaoChep loads the source rows by id, converts them to a DataTable, decides what
 * happens to the current rows, rebinds the grid and then rebuilds each row's dependent dropdown
 * lists. ShowDialogSaoChep opens the copy dialog, and its result is handled through frm_Closed.
 */
using System.Windows.Forms;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : global::vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// When khongXoa is true the current rows are kept next to the copied ones. When it is
        /// false they are replaced, and the saved ones are queued in IdDelete.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // The id is passed as text, so idrefSaoChep 57 is looked up as "57". The result is
            // also kept in _dshsTk01TsDT.
            _dshsTk01TsDT = _hsTk01TsDTSrv.GetList(idrefSaoChep.ToString());
            DataTable dtBraverix;
            // Only a null list stops the copy with a message.
            if (_dshsTk01TsDT != null)
            {
                dtBraverix = ConvertTk01TsToDatatable(_dshsTk01TsDT, false);
            }
            else
            {
                MessageBox.Show("Không có dữ liệu TK1-TS cần sao chép");
                return;
            }
            if (khongXoa)
            {
                // DataTable.Merge adds the rows of the table currently bound to the grid into the
                // copied table, which becomes the new source.
                var dtGoc = (DataTable)ugDanhSach.DataSource;
                dtBraverix.Merge(dtGoc);
            }
            else
            {
                var dtGoc = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow dtr in dtGoc.Rows)
                {
                    // Only positive keys are queued. Current rows keyed 12, 0 and 30 add 12 and 30
                    // to IdDelete, while the row keyed 0 is just dropped from the grid.
                    if ((int)dtr[KEY_DIC] > 0) IdDelete.Add((int)dtr[KEY_DIC]);
                }
            }
            ugDanhSach.DataSource = dtBraverix;
            #region SetLIst
            // This runs after rebinding, so it walks the rows built from the new table. Each cell
            // gets its own list because the choices depend on that row's higher-level value.
            foreach (var row in ugDanhSach.Rows)
            {
                var vl = row.Cells[_mapName.NameProperty(k => k.NOIKHAITINHTHANH)].Value;

                if (!string.IsNullOrEmpty(vl.ToString()))
                    row.Cells[_mapName.NameProperty(k => k.NOIKHAIQUANHUYEN)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(vl.ToString());
                #region Tomtat quanh uyn
                vl = row.Cells[_mapName.NameProperty(k => k.NOIKHAIQUANHUYEN)].Value;

                if (!string.IsNullOrEmpty(vl.ToString()))
                {
                    // The ward list is looked up by both the district code and the province code
                    // of the same address group.
                    var px = row.Cells[_mapName.NameProperty(k => k.NOIKHAITINHTHANH)].Value;
                    if (!string.IsNullOrEmpty(px.ToString()))
                        row.Cells[_mapName.NameProperty(k => k.NOIKHAIPHUONGXA)].ValueList = CaseClass.Vlsdm_xaByma_huyen(vl.ToString(), px.ToString());
                }
                #endregion
                #region hokhau
                vl = row.Cells[_mapName.NameProperty(k => k.HoKhauTinhThanh)].Value;

                if (!string.IsNullOrEmpty(vl.ToString()))
                    row.Cells[_mapName.NameProperty(k => k.HoKhauQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(vl.ToString());
                #region Tomtat quanh uyn
                vl = row.Cells[_mapName.NameProperty(k => k.HoKhauQuanHuyen)].Value;

                if (!string.IsNullOrEmpty(vl.ToString()))
                {
                    var px = row.Cells[_mapName.NameProperty(k => k.HoKhauTinhThanh)].Value;
                    if (!string.IsNullOrEmpty(px.ToString()))
                        row.Cells[_mapName.NameProperty(k => k.HoKhauPhuongXa)].ValueList = CaseClass.Vlsdm_xaByma_huyen(vl.ToString(), px.ToString());
                }
                #endregion
                #endregion
                #region Diachi
                vl = row.Cells[_mapName.NameProperty(k => k.DiaChiTinhThanh)].Value;

                if (!string.IsNullOrEmpty(vl.ToString()))
                    row.Cells[_mapName.NameProperty(k => k.DiaChiQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(vl.ToString());
                #region Tomtat quanh uyn
                vl = row.Cells[_mapName.NameProperty(k => k.DiaChiQuanHuyen)].Value;

                if (!string.IsNullOrEmpty(vl.ToString()))
                {
                    var px = row.Cells[_mapName.NameProperty(k => k.DiaChiTinhThanh)].Value;
                    if (!string.IsNullOrEmpty(px.ToString()))
                        row.Cells[_mapName.NameProperty(k => k.DiaChiXaPhuong)].ValueList = CaseClass.Vlsdm_xaByma_huyen(vl.ToString(), px.ToString());
                }
                #endregion
                #endregion
                #region DKKCB
                vl = row.Cells[_mapName.NameProperty(k => k.DangKyKCBTinhThanh)].Value;

                // With a province set, the hospital list is filtered by it. Otherwise
                // GetTinhThanhBenhVien is given the row and both column names.
                if (!string.IsNullOrEmpty(vl.ToString()))
                    row.Cells[_mapName.NameProperty(k => k.DangKyKCB)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(vl.ToString());
                else CaseClass.GetTinhThanhBenhVien(row, _mapName.NameProperty(k => k.DangKyKCBTinhThanh), _mapName.NameProperty(k => k.DangKyKCB));
                #endregion
            }
            #endregion
        }
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            var frmCopyDulieu = new Frm.FrmCopyData(loai, idref, kyKeKhai);
            // The handler is attached before ShowDialog because the empty OK branch does nothing
            // with the result.
            frmCopyDulieu.Closed += frm_Closed;
            if (frmCopyDulieu.ShowDialog() == DialogResult.OK)
            {
            }
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            frmCopyDulieu.Dispose();
        }
    }
}
