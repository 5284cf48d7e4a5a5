using System;
using System.Windows.Forms;
using vBHXH.Base;
using System.Linq.Expressions;
using nhibernateCor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using nhibernateCor.Domain;
using vBHXH.Utils;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Frm;
using vBHXH.Service;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Thay đổi giá trị trổng trên Grid
        /// </summary>
        private void uG_DK04_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Only for these two regions, months times luongcb times 4.5% times the
                // unsupported share; e.g. 3 months, luongcb 1,000,000 and tylekduochotro 30 give 3
                // × 1,000,000 × 0.045 × 70 × 0.01 = 94,500.
                if (hue || quangtri)
                {
                    //Nếu sửa lại Số tháng thuộc diện đóng thì kiểm tra nếu trúng với tỷ lệ được hỗ trợ và Giá trị tháng đóng BHYT bạn nhận trợ cấp thì tính lại
                    if (e.Cell.Column.Key == hs_DK04_959_dtTableMap.SoThang && !String.IsNullOrEmpty(e.Cell.Value.ToString()))
                        uG_DK04_959.ActiveCell.Row.Cells[hs_DK04_959_dtTableMap.GiaTriTienMuaBHYT].Value = Convert.ToInt32(uG_DK04_959.ActiveCell.Row.Cells[hs_DK04_959_dtTableMap.SoThang].Value) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01;

                    //Nếu xóa giá trị tháng thuộc diện đóng thì xóa giá trị tháng đóng BHYT bạn nhận trợ cấp thì tính lại
                    if (e.Cell.Column.Key == hs_DK04_959_dtTableMap.SoThang && string.IsNullOrEmpty(e.Cell.Value.ToString()))
                        uG_DK04_959.ActiveCell.Row.Cells[hs_DK04_959_dtTableMap.GiaTriTienMuaBHYT].Value = "";
                }

                // Editing SoThang does not mark the row as changed; any other column sets
                // FlagUpValue to true, unless the flag cell is empty.
                if (e.Cell != null && e.Cell.Column.Key != hs_DK04_959_dtTableMap.SoThang)
                {
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells[hs_DK04_959_dtTableMap.FlagUpValue].Value.ToString()))
                        if (!Convert.ToBoolean(e.Cell.Row.Cells[hs_DK04_959_dtTableMap.FlagUpValue].Value))
                            e.Cell.Row.Cells[hs_DK04_959_dtTableMap.FlagUpValue].Value = true;
                }

                // A row gets a new Guid in MapTK01 only when it has none, so an existing
                // identifier is never replaced.
                if (e.Cell.Row.Cells[_mapName.NameProperty(m => m.MapTK01)].Value == null || e.Cell.Row.Cells[_mapName.NameProperty(m => m.MapTK01)].Value.ToString().StrIsNullOrEmpty())
                    e.Cell.Row.Cells[_mapName.NameProperty(m => m.MapTK01)].Value = Guid.NewGuid();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, string.Empty);
            }
        }
        /// <summary>
        /// Sao chép dữ liệu khi đóng form sao chép
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData f = (FrmCopyData)sender;
                // The copy runs only when the dialog closed with OK and both the source reference
                // and the khongXoa value are non-empty.
                if (!string.IsNullOrEmpty(f.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(f.khongXoa.ToString()) && f.isSaoChep)
                    SaoChep(f.IdRef, f.IdrefSaoChep, f.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, string.Empty);
            }
        }
        /// <summary>
        /// Lấy dữ liệu Hồ sơ nhân sự
        /// </summary>
        private void btnLinkHSNS_Click(object sender, EventArgs e)
        {
            try
            {
                FrmLinkDataHSNS_DK04 frm = new FrmLinkDataHSNS_DK04();
                frm.ShowDialog();
                // The wait screen appears after the dialog closes and stays up while the personnel
                // data is loaded.
                ZThreadLoadingFrm.ShowForm("Đang lấy dữ liệu,vui lòng chờ !", 0);
                LayDuLieu_HSNS(frm);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, string.Empty);
            }
            finally
            {
                // Closing here removes the wait screen even when loading throws.
                ZThreadLoadingFrm.CloseForm();
            }
        }
    }
}
