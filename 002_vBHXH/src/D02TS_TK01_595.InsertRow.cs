/*
 * Switches the list grid between two layouts from one flag, and adds grid rows for this control.
 * HideCollumTK01 stores the flag in isD02Tk01 and TrangThaiShowTK01, sets label14's text, and
 * shows or hides a fixed set of band-0 columns together. InsertRow overrides the base insert: it
 * adds an UltraGrid row, then sends a keystroke into the application.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.Base;
using sdDomain = nhibernateCor.Domain;
using Castle.Windsor;
using System.Windows.Forms;


namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// A true trangthai shows every listed column and false hides them all, because each column
        /// gets Hidden = !trangthai. The two stored fields keep the chosen state for other code in
        /// the class to read.
        /// </summary>
        public void HideCollumTK01(bool trangthai)
        {
            // The flag is saved before the layout changes, so isD02Tk01 already holds the new
            // state while the columns are being updated.
            isD02Tk01 = trangthai;
			//Khong cap the
			if (!trangthai)
			{	
				// label14 shows "Không cấp thẻ" when the flag is false and "Số thẻ TK" when it is
				// true.
				label14.Text = "Không cấp thẻ";
			}
			else
			{
				label14.Text = "Số thẻ TK";
			}

            TrangThaiShowTK01 = trangthai;
            // Column keys come from _mapName.NameProperty over property selectors rather than
            // literal strings. For example, trangthai = false gives Hidden = true here and on
            // every following line.
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.CheckChuHo)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.DanToc)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaTinh_NN)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaHuyen_NN)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaXa_NN)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.DiaChi_NN)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.DiaChi_KS)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.Email_LH)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaTinh_BV)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.Ma_BV)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.QuocTich)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaTinh_KS)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaHuyen_KS)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.PhuongThuc)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.NoiDung_ThayDoi)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.HoSoKemTheo)].Hidden = !trangthai;

            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MucDong)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.Ten_ChaMe_GiamHo)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.DienThoai_LH)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaHo_GiaDinh)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.MaXa_KS)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.PhuLuc)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.NgayCap_CMND)].Hidden = !trangthai;
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.NoiCap_CMND)].Hidden = !trangthai;

            // XuatTK01 follows the same rule as the other columns.
            ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(m => m.XuatTK01)].Hidden = !trangthai;
        }

        /// <summary>
        /// The row is added first. SendKeys then types "6" into whichever control has focus once
        /// the insert is done, so the order of the two calls matters.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();

                SendKeys.Send("6");
                return true;
            }
            catch (Exception ex)
            {

                // The exception is shown through FormatProcess.ShowException and is not rethrown,
                // and the method still returns true.
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }
    }
}
