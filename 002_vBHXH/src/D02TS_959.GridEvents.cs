/*
 * Handles the D02TS_959 grid's events. After deletions it renumbers the grid's rows in groups and
 * inserts a blank detail row under a group left without one. It also replaces grid data-error
 * texts, moves focus on Enter and gives each new row a Guid. Through GetData, it copies values
 * from a TK01 grid onto D02 rows. The link between the two grids is the CT50 Guid assigned on
 * insert, which GetData matches against the TK01 IDD02 column. Most handlers catch exceptions and
 * show them through FormatProcess.ShowException instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using vBHXH.Properties;
using System.IO;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Data;
using sdenum;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
  public partial class D02TS_959 : Base.FunctionControlHasGrid
  {
    #region Event UltraGrid
    /// <summary>
    /// Xu ly viec xoa dong
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
    {
      try
      {
        int count = ugDanhSach.Rows.Count;

        if (count <= 0) return;

        var stt = 0;
        var maNhomTruoc = "";

        // The bound is re-read on every pass, so inserted rows extend the loop. Stopping one short
        // of the last row keeps the Rows[row.Index + 1] lookup below in range.
        for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++)
        {
          var row = ugDanhSach.Rows[i];
          string maNhomHienTai = row.Cells[_mapName.NameProperty(o => o.STT_CT01)].Value.ToString();

          // Editable rows are detail rows numbered from the last group row: after a group whose
          // STT is "2", the following editable rows become "2.1", "2.2" and so on.
          if (CheckEnumD02TS959.IsColumnEdit(row))
          {
            row.Cells[_mapName.NameProperty(o => o.STT_CT01)].Value =
              string.Format("{0}.{1}", maNhomTruoc, ++stt);
          }
          else
          {
            // A non-editable row starts a new group: the counter restarts and this row's own STT
            // becomes the prefix for the detail rows after it.
            stt = 0;
            maNhomTruoc = maNhomHienTai;

            // A blank detail row is inserted only when ct2 is set, is none of the four title or
            // total kinds, and the next row is not editable, meaning the group has no detail row
            // left.
            if (!string.IsNullOrEmpty(ugDanhSach.Rows[row.Index].Cells["ct2"].Value.ToString())
              && (D02TS959Enum)ugDanhSach.Rows[row.Index].Cells["ct2"].Value != D02TS959Enum.TangTieuDe
              && (D02TS959Enum)ugDanhSach.Rows[row.Index].Cells["ct2"].Value != D02TS959Enum.GiamTieuDe
              && (D02TS959Enum)ugDanhSach.Rows[row.Index].Cells["ct2"].Value != D02TS959Enum.CongTang
              && (D02TS959Enum)ugDanhSach.Rows[row.Index].Cells["ct2"].Value != D02TS959Enum.CongGiam
              && !CheckEnumD02TS959.IsColumnEdit(ugDanhSach.Rows[row.Index + 1]))
            {
              var newRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
              // The new row takes the enum value that follows the group row's ct2, and because stt
              // was just reset its STT becomes "prefix.1".
              newRow.Cells["ct2"].Value = (int)ugDanhSach.Rows[row.Index].Cells["ct2"].Value + 1;
              newRow.Cells[_mapName.NameProperty(o => o.STT_CT01)].Value =
                string.Format("{0}.{1}", maNhomHienTai, ++stt);
              // The new row is moved directly under its group row, and the index is then advanced
              // so the loop skips over it.
              newRow.ParentCollection.Move(newRow, row.Index + 1);
              i = i + 1;
            }

          }
        }
        ugDanhSach.Selected.Rows.Clear();
      }
      catch (Exception ex)
      {
        FormatProcess.ShowException(ex);
      }
    }
    /// <summary>
    /// Su kien close form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frm_Closed(object sender, EventArgs e)
    {
      try
      {
        Frm.FrmCopyData frm = (Frm.FrmCopyData)sender;
        // Copying runs only when both values returned by the closed copy form give non-empty
        // strings.
        if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
          SaoChep(frm.IdrefSaoChep, frm.khongXoa);
      }
      catch (Exception ex)
      {
        FormatProcess.ShowException(ex);
      }
    }

    private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
    {
      try
      {
        // Columns are identified by position, so reordering the band's columns changes which
        // message is shown.
        if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
        {
          e.ErrorText = "Đối tượng tham gia vào mã số BHXH không được trùng với nhau, vui lòng nhập lại";
        }
        if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
        {
          e.ErrorText = "Số sổ BHXH phải có 10 ký tự số, vui lòng nhập lại";
        }
        // Replaces the grid's default invalid-value text with a local message.
        if (e.ErrorText == "No valid value for this column")
        {
          e.ErrorText = "Giá trị không hợp lệ";
        }
      }
      catch (Exception ex)
      {
        FormatProcess.ShowException(ex);
      }
    }
    private void ugDanhSach_KeyDown(Object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Enter on an active row with no active cell moves focus into IDDT, but only if that cell
        // is editable, and then leaves edit mode.
        if (ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 && ugDanhSach.ActiveRow.Cells["IDDT"].Activation == Activation.AllowEdit && ugDanhSach.ActiveCell == null)
        {

          ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells["IDDT"];
          ugDanhSach.ActiveRow.Cells["IDDT"].Activate();
          ugDanhSach.PerformAction(UltraGridAction.ExitEditMode);
        }

      }
    }
    /// <summary>
    /// Khi thêm mới dòng thì gán mã định danh mới cho dòng và gọi sự kiện liên kết dữ liệu
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
    {

      // Each new row gets a fresh Guid in CT50, which GetData later uses as the key matched
      // against IDD02 in TK01.
      e.Row.Cells[_mapName.NameProperty(o => o.CT50)].Value =
        Guid.NewGuid();
      
      if (ChangeDataRow != null)
      {
        // The handler receives the grid's active row, not e.Row.
        ChangeDataRow(ugDanhSach.ActiveRow, d02Change);
      }
    }
    #endregion
    #region Custom Event
    /// <summary>
    /// Lấy dữ liệu tk01 vào đối tượng
    /// So sánh các dòng d02 đã import bên tk01, nếu có thì ghi đè dữ liệu tk01 lên dòng d02 tương ứng
    /// </summary>
    /// <param name="ultraGridTK01"></param>
    /// <param name="dicMap_TK01_D02"></param>
    public void GetData(UltraGrid ultraGridTK01, Dictionary<string, string> dicMap_TK01_D02)
    {
      PropertyDefault<hs_TK01TS_dt> _map = new PropertyDefault<hs_TK01TS_dt>();
      if (ultraGridTK01 != null)
      {
        // Lay cac tk01 da import tu d02
        Dictionary<Guid, int> firstTK01 = new Dictionary<Guid, int>();

        foreach (var rowtk01 in ultraGridTK01.Rows)
        {
          if (rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value != null
            && !(rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value is DBNull)
            && ConvertProcess.StrNotNullOrEmpty(rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value.ToString()))
          {
            // Dictionary.Add throws on a repeated IDD02 Guid, and this method has no catch.
            firstTK01.Add(ConvertProcess.CastGuid(rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value), rowtk01.Index);
          }
        }

        foreach (var rowd02 in ugDanhSach.Rows)
        {
          // Only D02 rows whose CT50 appears among the collected TK01 keys are considered further.
          if (rowd02.Cells[_mapName.NameProperty(o => o.CT50)].Value != null
            && !(rowd02.Cells[_mapName.NameProperty(o => o.CT50)].Value is DBNull)
            && firstTK01.Any(x => x.Key == ConvertProcess.CastGuid(rowd02.Cells[_mapName.NameProperty(o => o.CT50)].Value)))
          {
            foreach (var rowtk01 in ultraGridTK01.Rows)
            {
              // Group rows and rows with an empty IDDT are never overwritten.
              if (!CheckEnumD02TS959.IsColumnEdit(rowd02)
                || string.IsNullOrEmpty(Convert.ToString(rowd02.Cells["IDDT"].Value)))
                continue;

              if (rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value != null
                && !(rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value is DBNull)
                && ConvertProcess.StrNotNullOrEmpty(rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value.ToString())
                && object.Equals(rowtk01.Cells[_map.NameProperty(o => o.IDD02)].Value, rowd02.Cells[_mapName.NameProperty(o => o.CT50)].Value))
              {
                // gan gia tri tk01 vao dong d02
                foreach (var dicmap in dicMap_TK01_D02)
                {
                  // Each map key names a D02 column and its value names the TK01 column copied
                  // into it.
                  rowd02.Cells[dicmap.Key].Value = rowtk01.Cells[dicmap.Value].Value;
                }
                // Only the first TK01 row with a matching IDD02 is applied.
                break;
              }
            }
          }
        }
      }
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Exports the grid with the copy-note header to an Excel 97-2003 workbook.
      FormatProcess.ExportDataToExcel(ugDanhSach,Properties.Resources.Note_Copy_Header_Other_Grid,WorkbookFormat.Excel97To2003);
    }

    #endregion
  }
}
