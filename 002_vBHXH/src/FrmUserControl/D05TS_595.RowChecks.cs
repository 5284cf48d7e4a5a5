/*
 * Sorts rows of the D05TS_595 grid, and the DataRows behind it, by casting the STT cell to
 * D05TS595Enum, and reads their amount cells as decimals. Column keys come from _mapName lambda
 * lookups, so each check relies on those names matching the grid's columns. A labour row needs a
 * non-blank HoTen and one of four Tang or Giam STT values. IsTangRow and IsGiamRow split those
 * values by kind, and the CongTang and CongGiam checks pick out single enum values.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO.Compression;
using nhibernateCor.Domain;
using iTextSharp.text;
using iTextSharp.text.pdf;
using sdenum;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        private bool IsRowXuatTK01(UltraGridRow row)
        {
            // A row that CheckEnumD05TS595.IsColumnEdit rejects is never exported, whatever its
            // XuatTK01 cell holds.
            if (!CheckEnumD05TS595.IsColumnEdit(row))
                return false;
            // Both HoTen and XuatTK01 must be non-empty before XuatTK01 is turned into a bool, so
            // a ticked row with no name still gives false.
            if (ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.HoTen)].Value)
                && ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value))
                return ConvertProcess.ToBool(row.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value);
            return false;
        }

        private bool IsLaoDongRow(UltraGridRow row)
        {
            // A name of only spaces counts as blank, so such a row is never a labour row, whatever
            // its STT.
            if (row.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() == string.Empty)
                return false;
            D05TS595Enum stt = (D05TS595Enum)row.Cells[_mapName.NameProperty<int?>(x => x.STT)].Value;
            return stt == D05TS595Enum.TangLaoDong
                || stt == D05TS595Enum.TangLaoDongMucDong
                || stt == D05TS595Enum.GiamLaoDong
                || stt == D05TS595Enum.GiamLaoDongMucDong;
        }

        /// <summary>
        /// Does the same test as IsLaoDongRow on a DataRow, so data can be checked without a grid
        /// row.
        /// </summary>
        private bool IsLaoDongDataRow(DataRow dr)
        {
            // DBNull is tested first, as its own case, before the trimmed-text test.
            if (dr[_mapName.NameProperty(x => x.HoTen)] == DBNull.Value)
                return false;
            if (dr[_mapName.NameProperty(x => x.HoTen)].ToString().Trim() == string.Empty)
                return false;
            D05TS595Enum stt = (D05TS595Enum)dr[_mapName.NameProperty<int?>(x => x.STT)];
            return stt == D05TS595Enum.TangLaoDong
                || stt == D05TS595Enum.TangLaoDongMucDong
                || stt == D05TS595Enum.GiamLaoDong
                || stt == D05TS595Enum.GiamLaoDongMucDong;
        }

        private bool IsThanhVienExists(int id)
        {
            // Compares only the Id values of listThanhVien and ignores every other field.
            return listThanhVien.Select(x => x.Id).Contains(id);
        }

        private bool IsTangRow(UltraGridRow row)
        {
            D05TS595Enum stt = (D05TS595Enum)row.Cells[_mapName.NameProperty<int?>(x => x.STT)].Value;
            return stt == D05TS595Enum.TangLaoDong || stt == D05TS595Enum.TangLaoDongMucDong;
        }

        private bool IsCongTangRow(UltraGridRow row)
        {
            // Matches just CongTang, so the labour-row STT values give false here.
            return (D05TS595Enum)row.Cells[_mapName.NameProperty<int?>(x => x.STT)].Value == D05TS595Enum.CongTang;
        }

        private decimal GetMucTienTang(UltraGridRow row)
        {
            return ConvertProcess.ToDecimal(row.Cells[_mapName.Name(x => x.MucTien)].Value);
        }

        private decimal GetTongTien(UltraGridRow row)
        {
            return ConvertProcess.ToDecimal(row.Cells[_mapName.Name(x => x.Tongtien)].Value);
        }

        private bool IsGiamRow(UltraGridRow row)
        {
            D05TS595Enum stt = (D05TS595Enum)row.Cells[_mapName.NameProperty<int?>(x => x.STT)].Value;
            return stt == D05TS595Enum.GiamLaoDong || stt == D05TS595Enum.GiamLaoDongMucDong;
        }

        private bool IsCongGiamRow(UltraGridRow row)
        {
            return (D05TS595Enum)row.Cells[_mapName.NameProperty<int?>(x => x.STT)].Value == D05TS595Enum.CongGiam;
        }

        private decimal GetMucTienGiam(UltraGridRow row)
        {
            // Reads the same MucTien cell as GetMucTienTang, so only the caller tells the two
            // apart.
            return ConvertProcess.ToDecimal(row.Cells[_mapName.Name(x => x.MucTien)].Value);
        }
    }
}
