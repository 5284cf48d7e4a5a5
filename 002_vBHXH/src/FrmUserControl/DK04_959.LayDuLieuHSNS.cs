/*
 * Appends personnel records chosen in a link form to the DK04_959 grid, then optionally recomputes
 * payment amounts. For each non-empty name in the form's list, the method creates a new row on the
 * grid's DataTable. It fills that row from the form's shared values (plan, months, amount, date,
 * place names) and from the first `_nhansu` record whose full name matches. When `hue` or
 * `quangtri` is set, it then recalculates SoTienDong on every grid row from SoThangDong. Any
 * exception, including a bad index or parse, is shown through FormatProcess.ShowException instead
 * of propagating.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Linq.Expressions;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using vBHXH.Frm;

using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_DK04 frmLinkDataHSNS_DK04)
        {
            try
            {
                List<string> list_hsns = frmLinkDataHSNS_DK04.listhsns;
                string Tinh = frmLinkDataHSNS_DK04.Tinh;
                string Huyen = frmLinkDataHSNS_DK04.Huyen;
                string Xa = frmLinkDataHSNS_DK04.Xa;
                List<string> phongban = frmLinkDataHSNS_DK04.PhongBan;
                string PA = frmLinkDataHSNS_DK04.PA;

                // An empty name list skips row creation, but the recalculation and list clearing
                // below still run.
                if (list_hsns.Count > 0)
                {
                    // Position into `phongban`, kept parallel to `list_hsns`; `phongban` needs an
                    // entry at the position of every non-empty name, or indexing throws and the
                    // catch handles it.
                    int idxpb = 0;
                    foreach (string item in list_hsns)
                    {
                        if (item != null && !string.IsNullOrEmpty(item))
                        {
                            // The table is re-read from the grid's DataSource on every item, so
                            // rows land in whatever table is currently bound.
                            _tableNhanSu = (DataTable)uG_DK04_959.DataSource;
                            DataRow dataRow = _tableNhanSu.NewRow();
                            // Matching is by exact full name; with duplicate names, only the first
                            // record is used.
                            ns_hosonhansu nhansu = _nhansu.FirstOrDefault(gam => gam.HovaTen == item);
                            // With no matching record the new row is still added below, with only
                            // its column defaults.
                            if (nhansu != null)
                            {
                                dataRow[_mapName.NameProperty(x => x.HoTen)] = nhansu.HovaTen;
                                dataRow[_mapName.NameProperty(x => x.PhuongAn)] = PA;
                                dataRow[_mapName.NameProperty(x => x.SoThangDong)] = frmLinkDataHSNS_DK04.SoThang;
                                dataRow[_mapName.NameProperty(x => x.SoTienDong)] = frmLinkDataHSNS_DK04.SoTienDong;
                                dataRow[_mapName.NameProperty(x => x.NgayThuTien)] = frmLinkDataHSNS_DK04.NgayThuTien;
                                dataRow[_mapName.NameProperty(x => x.TenThon)] = frmLinkDataHSNS_DK04.TenThon;
                                dataRow[_mapName.NameProperty(x => x.MaThon)] = frmLinkDataHSNS_DK04.TenThon;
                                // A fresh Guid per row, so each added row gets a distinct MapTK01
                                // value.
                                dataRow[_mapName.NameProperty(x => x.MapTK01)] = Guid.NewGuid();
                                dataRow[_mapName.NameProperty(x => x.CMT)] = nhansu.CMT;
                                dataRow[_mapName.NameProperty(x => x.TenTinh)] = Tinh;
                                // Joined as district-province, e.g. Huyen "A" and Tinh "B" give
                                // "A-B"; if either is empty the cell is DBNull.
                                dataRow[_mapName.NameProperty(x => x.TenHuyen)] = !string.IsNullOrEmpty(Huyen) && !string.IsNullOrEmpty(Tinh) ? (object)(Huyen + "-" + Tinh) : DBNull.Value;
                                // Same pattern with three parts, "X-A-B", and DBNull unless all
                                // three are non-empty.
                                dataRow[_mapName.NameProperty(x => x.TenXa)] = !string.IsNullOrEmpty(Xa) && !string.IsNullOrEmpty(Huyen) && !string.IsNullOrEmpty(Tinh) ? (object)(Xa + "-" + Huyen + "-" + Tinh) : DBNull.Value;
                                // The same department entry fills TenChuHo, MaHoGiaDinh and MaPB.
                                dataRow[_mapName.NameProperty(x => x.TenChuHo)] = phongban[idxpb];
                                dataRow[_mapName.NameProperty(x => x.MaHoGiaDinh)] = phongban[idxpb];

                                dataRow[_mapName.NameProperty(x => x.SoDinhDanh)] = nhansu.SoSoBHXH;
                                dataRow[_mapName.NameProperty(x => x.QuocTich)] = nhansu.QuocTich;
                                dataRow[_mapName.NameProperty(x => x.Tinh_HK)] = nhansu.HoKhauTinhThanh;
                                dataRow[_mapName.NameProperty(x => x.Huyen_HK)] = nhansu.HoKhauQuanHuyen;
                                dataRow[_mapName.NameProperty(x => x.Xa_HK)] = nhansu.HoKhauPhuongXa;
                                dataRow[_mapName.NameProperty(x => x.DiaChi_HK)] = nhansu.HoKhau;
                                dataRow[_mapName.NameProperty(x => x.Tinh_KS)] = nhansu.KhaiSinhTinhThanh;
                                dataRow[_mapName.NameProperty(x => x.Huyen_KS)] = nhansu.KhaiSinhQuanHuyen;
                                dataRow[_mapName.NameProperty(x => x.Xa_KS)] = nhansu.KhaiSinhPhuongXa;
                                dataRow[_mapName.NameProperty(x => x.Tinh_LH)] = nhansu.DiaChiTinhThanh;
                                dataRow[_mapName.NameProperty(x => x.Huyen_LH)] = nhansu.DiaChiQuanHuyen;
                                dataRow[_mapName.NameProperty(x => x.Xa_LH)] = nhansu.DiaChiPhuongXa;
                                dataRow[_mapName.NameProperty(x => x.DiaChi_LH)] = nhansu.DiaChi;
                                dataRow[_mapName.NameProperty(x => x.MaTinhKCB)] = nhansu.TinhThanhNoiKCB;
                                // Stored as hospital-province, and DBNull unless both parts are
                                // present.
                                dataRow[_mapName.NameProperty(x => x.MaBenhVienKCB)] = !string.IsNullOrEmpty(nhansu.TinhThanhNoiKCB)
                                    && !string.IsNullOrEmpty(nhansu.NoiKhamChuaBenh) ? (object)(nhansu.NoiKhamChuaBenh + "-" + nhansu.TinhThanhNoiKCB) : DBNull.Value;
                                // An empty or null birth date leaves the NgaySinh cell unset
                                // rather than writing an empty string.
                                if (nhansu.NgaySinh != null && nhansu.NgaySinh != "")
                                    dataRow[_mapName.NameProperty(x => x.NgaySinh)] = nhansu.NgaySinh;
                                dataRow[_mapName.NameProperty(x => x.GioiTinh)] = nhansu.GioiTinh;
                                dataRow[_mapName.NameProperty(x => x.SoKCB)] = nhansu.SoTheBHYT;
                                dataRow[_mapName.NameProperty(x => x.MaPB)] = phongban[idxpb];
                                dataRow[_mapName.NameProperty(x => x.DanToc)] = nhansu.DanToc;

                                if (hue || quangtri)
                                    dataRow[_mapName.NameProperty(x => x.MaNV)] = nhansu.SoSoBHXH;
                            }
                            _tableNhanSu.Rows.Add(dataRow);
                        }
                        // The index advances for skipped null or empty names too, keeping it
                        // aligned with the position in `list_hsns`.
                        idxpb = idxpb + 1;
                        // The table is rebound and Stt is called after each name, not once at the
                        // end.
                        uG_DK04_959.DataSource = _tableNhanSu;

                        Stt();
                    }
                }

                // Applies to all grid rows, including ones that existed before this call.
                if (hue || quangtri)
                {
                    foreach (UltraGridRow row in uG_DK04_959.Rows)
                    {
                        if (!string.IsNullOrEmpty(row.Cells[_mapName.NameProperty(y => y.SoThangDong)].Value.ToString()))
                        {
                            // Amount = months × luongcb × 0.045 × (100 − tylekduochotro)%; e.g. 6
                            // months, luongcb 1000, tylekduochotro 30 gives 6×1000×0.045×0.7 =
                            // 189. SoThangDong must parse as an integer, or the catch handles it.
                            row.Cells[_mapName.NameProperty(y => y.SoTienDong)].Value =
                                (int.Parse(row.Cells[_mapName.NameProperty(y => y.SoThangDong)].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01).ToString();
                        }
                    }
                }

                // Empties the lists taken from the form once they have been used.
                list_hsns.Clear();
                phongban.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
