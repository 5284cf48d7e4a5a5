/*
 * Expands or collapses the grid's detail columns and styles rows that must not be edited, in
 * ugDanhSach's first band. HideCollumTK01 records the chosen state in TrangThaiShowTK01 and
 * label14. It then shows or hides every column placed after the Loai column, and finally forces a
 * fixed set of columns hidden. ChangeColor colours and locks every cell of each row that
 * CheckEnumD03TS595.IsColumnEdit rejects. Both methods use the Loai column's position as the split
 * point, so that column must exist in the band.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using NHibernate.Criterion;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// A true trangthai shows the columns after Loai and sets the label to "Thu gọn". False
        /// hides them and sets it to "Mở rộng".
        /// </summary>
        public void HideCollumTK01(bool trangthai)
        {
            var bandXML = ugDanhSach.DisplayLayout.Bands[0];
            if (trangthai == false)
            {
                TrangThaiShowTK01 = false;
                label14.Text = "Mở rộng";
            }
            else
            {
                TrangThaiShowTK01 = true;
                label14.Text = "Thu gọn";
            }
            foreach (var item in bandXML.Columns)
            {

                // Only columns whose Index is strictly greater than Loai's are toggled. For
                // example, with Loai at index 5, columns 6 onward get Hidden = !trangthai, while
                // Loai and earlier columns keep their current visibility here.
                var index = bandXML.Columns[_mapName.NameProperty(p => p.Loai)].Index;
                if (item.Index > index)
                {
                    item.Hidden = !trangthai;
                }
            }

            // These run after the loop, so the listed columns stay hidden even when trangthai is
            // true and they lie after Loai. Loai itself is hidden as well.
            bandXML.Columns[_mapName.NameProperty(p => p.ID_TK01)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.HoTen_ChuHo)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.SoGiayTo)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.LoaiGiayTo)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.DienThoai)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaTinh)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaHuyen)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaXa)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaThon)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaSo_HoGiaDinh)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.DiaChi_HK)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaNV)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.DaCoPhuLuc)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.MaXa)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.HoTen_ChuHo)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.ID)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.STT)].Hidden = true;
            bandXML.Columns[_mapName.NameProperty(p => p.Loai)].Hidden = true;
        }

        /// <summary>
        /// Rows that IsColumnEdit accepts are skipped and keep whatever appearance they already
        /// had, because nothing here resets them.
        /// </summary>
        private void ChangeColor(UltraGridBand band)
        {
            var indexColumnEditable = band.Columns[_mapName.NameProperty(p => p.Loai)].Index;

            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                if (CheckEnumD03TS595.IsColumnEdit(row) == false)
                {
                    foreach (var column in band.Columns)
                    {
                        // Cells after Loai get the green shade and cells at or before Loai get
                        // SkyBlue. Both branches set NoEdit and bold, so the whole row becomes
                        // read-only.
                        if (column.Index > indexColumnEditable)
                        {
                            // The cell is reached through row.Index on ugDanhSach.Rows and the
                            // band column's Index, which assumes band column positions match cell
                            // positions.
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[column.Index].Appearance.BackColor = System.Drawing.Color.FromArgb(194, 214, 154);
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[column.Index].Activation = Activation.NoEdit;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[column.Index].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        }
                        else
                        {
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[column.Index].Appearance.BackColor = System.Drawing.Color.SkyBlue;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[column.Index].Activation = Activation.NoEdit;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[column.Index].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                        }
                    }
                }
            }

        }
    }
}
