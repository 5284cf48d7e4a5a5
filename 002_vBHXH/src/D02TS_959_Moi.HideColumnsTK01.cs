/*
 * Shows or hides one fixed group of 25 columns in the top band of the ugDanhSach grid, based on a
 * single boolean. The same call also records the new state in TrangThaiShowTK01 and changes the
 * text of label14 so it offers the opposite action. Both branches end by calling doimau. Each
 * column is found by the key string that _mapName.NameProperty returns for a property picked by a
 * lambda, so the grid's column keys must match those names.
 */
using System.Windows.Forms;
using vBHXH.Base;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// The flag decides the whole outcome: false hides the group and true shows it. Calling it
        /// twice with the same value changes nothing more, because each column's Hidden is set to a
        /// fixed value rather than flipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideCollumTK01(bool trangthai)
        {
            // The hide branch runs only when the argument is exactly false; every other call takes
            // the show branch.
            if (trangthai == false)
            {
                // Saving the state before touching the grid lets other code read TrangThaiShowTK01
                // to learn which way the group is currently set.
                TrangThaiShowTK01 = false;
                // The label offers the reverse action, so after hiding it invites the user to show
                // the columns again.
                label14.Text = "Click để hiện cột tờ khai D01 (F8)";
                // Bands[0] is the grid's top-level band. The column key comes from the lambda, so
                // renaming the property changes the key that is looked up.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NGAYSINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.GIOITINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.SOCMND)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NGAYCMND)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NOICAP)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DANTOC)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHITINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHIQUANHUYEN)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHIPHUONGXA)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHI)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAUTINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAUQUANHUYEN)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAUPHUONGXA)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAU)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.MA_TINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.MA_BV)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.QuocTich)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.TinhKS)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HuyenKS)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.XaKS)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.PhuongThuc)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NoiDung)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.TaiLieuKemTheo)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.MucTienDong)].Hidden = true;
                // XuatTK01Bool is the last of the 25 columns in the hide list; any column added
                // here must also be added to the show branch.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.XuatTK01Bool)].Hidden = true;
            }
            else
            {
                // The show branch mirrors the hide branch. It sets the flag to true so that
                // TrangThaiShowTK01 matches the visible state.
                TrangThaiShowTK01 = true;
                // The label switches to offering the hide action, which keeps the label text and
                // the flag in step.
                label14.Text = "Click để ẩn cột tờ khai D01 (F8)";
                // This list must hold the same 25 columns as the hide list. Otherwise a column
                // hidden there would stay hidden after showing, or the reverse.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NGAYSINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.GIOITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.SOCMND)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NGAYCMND)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NOICAP)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DANTOC)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHIQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHIPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.DIACHI)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAUTINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAUQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAUPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HOKHAU)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.MA_TINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.MA_BV)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.QuocTich)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.TinhKS)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.HuyenKS)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.XaKS)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.PhuongThuc)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.NoiDung)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.TaiLieuKemTheo)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.MucTienDong)].Hidden = false;
                // XuatTK01Bool closes the show list, matching its place at the end of the hide
                // list.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(a => a.XuatTK01Bool)].Hidden = false;
            }
            // doimau runs after either branch, so it sees the grid with the new column visibility
            // already applied.
            doimau();
        }
    }
}
