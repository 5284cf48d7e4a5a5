/*
 * Fills the master-section text boxes from the record fetched by IdRef, or clears them and sets a
 * default ratio when no saved record exists; both branches take the period fields from Dot, Thang
 * and Nam.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Windows.Forms;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959 : FunctionControlHasGrid
    {
        protected override void LoadMaster()
        {
            hs_DK04_TS_959_ms itemMaster = _hsDk04TSMsService.Get(IdRef);
            // A record with ID 0 or below is handled like null and takes the reset branch.
            if (itemMaster != null && itemMaster.ID > 0)
            {
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
                txtDoiTuongThamGia.Text = itemMaster.DoiTuongThamGia;
                txtHSSVDaCoThe.Text = itemMaster.HSSVDaCoTheBHYT.ToString();
                txtTongHSSV.Text = itemMaster.TongHSSV.ToString();
                txtTyLeNSHoTro.Text = itemMaster.TyLeNSNNHoTro;
            }
            else
            {
                txtDot.Text = Dot.ToString();
                txtThang.Text = Thang.ToString();
                txtNam.Text = Nam.ToString();
                txtHSSVDaCoThe.Text = "";
                txtTongHSSV.Text = "";
                txtDoiTuongThamGia.Text = "";
                // New entries start with a fixed ratio text instead of a blank.
                txtTyLeNSHoTro.Text = "3/90";
            }
        }
    }
}
