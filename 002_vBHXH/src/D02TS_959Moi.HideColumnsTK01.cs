/*
 * Switches the ugDanhSach grid of D02TS_959Moi between three column layouts, chosen by an integer
 * request type, and puts matching helper text in label14. The code only flips Hidden on band 0
 * columns. Each column key comes from _mapName.NameProperty, so the keys follow the bound property
 * names. Callers change the layout by calling HideCollumTK01 again with another type. Because each
 * branch sets a different subset of columns, two calls with the same final type can leave the grid
 * in different states. doimau is called after every layout change.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateHlp;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// Sets the helper text in label14 and the visibility of band 0 columns for the request
        /// type in trangthai. Each branch writes only the columns it lists, and any column it does
        /// not name keeps its previous Hidden value, so the visible set depends on the order of
        /// calls and not only on the last trangthai. Band 0 must already hold every column named
        /// through _mapName.NameProperty, so call this once the list columns exist.
        /// </summary>
        public void HideCollumTK01(int trangthai)
        {
            // Type 1 hides every column this method manages except MucDong, which keeps its prior
            // state.
            if (trangthai == 1)
            {
                // The helper text asks the user to click to choose a new health insurance card.
                // The fallback branch writes the same text.
                label14.Text = "Thẻ nào cần cấp mới thì Click vào đây để chọn BHYT mới.";
                // The six _DK columns, from PCLuong_DK through PC2_DK, are hidden here just as in
                // type 2. The fallback branch never touches them, so after a fallback call they
                // keep whatever state type 1 or 2 last gave them.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PCLuong_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PCBS_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PC3_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.ML_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PC1_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PC2_DK)].Hidden = true;
                // The personal detail columns from NGAYSINH to DANTOC are hidden only in this
                // branch. Types 2 and fallback both show them.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NGAYSINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.GIOITINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.SOCMND)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NGAYCMND)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOICAP)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DANTOC)].Hidden = true;
                // Each address group is written in the order ...TINH, ...QUANHUYEN, ...PHUONGXA,
                // then the base column. The DIACHI, HOKHAU and NOIKHAI groups repeat that order in
                // every branch, which keeps the three branches easy to compare line by line.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHITINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHIQUANHUYEN)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHIPHUONGXA)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHI)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUTINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUQUANHUYEN)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUPHUONGXA)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAU)].Hidden = true;
                // MA_TINH and MA_BV are always set together and to the same value in every branch,
                // so the pair is either shown or hidden as one.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MA_TINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MA_BV)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.QuocTich)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAITINH)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAIQUANHUYEN)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAIPHUONGXA)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAI)].Hidden = true;
                // These last four columns are the set that only type 2 shows. Hiding them here
                // matches what the fallback branch does.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PhuongThuc)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NoiDungThayDoi)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.TaiLieuKemTheo)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MucTienDong)].Hidden = true;


            }
            else if (trangthai == 2)
            {
                // Type 2 shows the personal detail, address, registration and nationality columns
                // together with PhuongThuc, NoiDungThayDoi, TaiLieuKemTheo and MucTienDong. The
                // six _DK columns stay hidden.
                label14.Text ="'Thẻ nào cần cấp thay bổ sung thông tin thẻ(sai tên, sai ngày sinh, sai số CMND...) thì Click vào đây để chọn BHYT thay đổi mới.";
                
                // These are the same six _DK settings as in type 1, so switching between types 1
                // and 2 never reveals the _DK columns.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PCLuong_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PCBS_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PC3_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.ML_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PC1_DK)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PC2_DK)].Hidden = true;
                // Example: going from type 1 to type 2, the 25 columns that type 1 hid, from
                // NGAYSINH to MucTienDong, all become visible. The six _DK columns stay hidden,
                // and MucDong keeps its previous state.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NGAYSINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.GIOITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.SOCMND)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NGAYCMND)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOICAP)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DANTOC)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHIQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHIPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHI)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUTINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAU)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MA_TINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MA_BV)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.QuocTich)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAIQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAIPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAI)].Hidden = false;
                // With these four shown, type 2 is the widest layout: 25 of the 31 columns this
                // branch sets are visible, and only the six _DK ones stay hidden.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PhuongThuc)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NoiDungThayDoi)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.TaiLieuKemTheo)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MucTienDong)].Hidden = false;
            }
            else
            {
                // Same helper text as type 1, so label14 alone does not tell this state apart from
                // trangthai 1.
                label14.Text = "Thẻ nào cần cấp mới thì Click vào đây để chọn BHYT mới.";
                // Any trangthai other than 1 or 2, including 0 and negative values, lands here.
                // This branch shows the same 21 personal and address columns as type 2, plus
                // MucDong. Example: after the calls 1 then 3, the _DK columns remain hidden
                // because type 1 hid them and this branch leaves them alone.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NGAYSINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.GIOITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.SOCMND)].Hidden = false;
                // MucDong is set only in this branch. Branches 1 and 2 leave it as it was, so it
                // is still visible after switching from here to 1 or 2.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MucDong)].Hidden = false;
                // MucDong's place in this list has no effect on the result. Each line writes a
                // separate column, so the order of these writes does not change the final layout.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NGAYCMND)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOICAP)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DANTOC)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHIQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHIPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.DIACHI)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUTINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAUPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.HOKHAU)].Hidden = false;
                // The care facility pair is made visible here just as in type 2. Only type 1 hides
                // it.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MA_TINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MA_BV)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.QuocTich)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAITINH)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAIQUANHUYEN)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAIPHUONGXA)].Hidden = false;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NOIKHAI)].Hidden = false;
                // PhuongThuc, NoiDungThayDoi, TaiLieuKemTheo and MucTienDong are shown only for
                // type 2, so they are hidden here to undo that state when switching back.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.PhuongThuc)].Hidden = true;
                // Together with PhuongThuc above, these four writes undo exactly the columns that
                // only type 2 shows. After a switch from type 2, the fallback layout therefore
                // differs from type 2 only in these four and in MucDong.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.NoiDungThayDoi)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.TaiLieuKemTheo)].Hidden = true;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.MucTienDong)].Hidden = true;
                
            }
            // Runs for every trangthai value, after the label and all column visibility have been
            // set.
            doimau();
        }
    }
}
