/*
 * Writes the form's header record: it loads the record stored under the parsed IdRef, or starts a
 * new one, copies the text boxes into it, then inserts or updates it. Any failure is shown to the
 * user and reported as false.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class CapTheMau01 : Base.FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool SaveMaster()
        {
            try
            {
                // A non-numeric IdRef makes int.Parse throw, which the catch turns into a false
                // result before anything is stored.
                CapTheMau01_ms master = _icapthemau01_ms.GetAllByIdRef(int.Parse(IdRef)) ?? new CapTheMau01_ms();
                master.IdRef = int.Parse(IdRef);
                master.Dot = txtDot.Text.Trim();
                master.Thang = txtThang.Text.ToString();
                master.Nam = txtNam.Text.ToString();
                master.QuanLyDenThang = txtDenThang.Text.ToString();
                int value;
                // A blank or non-numeric count is stored as 0 instead of failing the save, so
                // "abc" gives 0; value is reused by the next line.
                master.TongLD = int.TryParse(txtSoNguoi.Text.ToString(), out value) ? value : 0;
                master.TongDNC = int.TryParse(txtLDNC.Text.ToString(), out value) ? value : 0;
                master.TuThang = txtTuNgay.Text.ToString();
                master.DenThang = txtDenNgay.Text.ToString();
                master.NamCapThe = txtNamCT.Text;
                master.NamKCT = txtNamKCT.Text;
                master.NamOD = txtNamOD.Text;
                master.NguoiKCT = txtNguoiKCT.Text;
                master.NguoiOD = txtNguoiOD.Text;
                // A record without a positive ID is inserted, and any other is updated in place.
                if (!(master.ID > 0))
                    _icapthemau01_ms.CreateNew(master);
                else
                    _icapthemau01_ms.Update(master);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            // Returns true only when the header was stored; a save that threw returns false
            // above, so the caller can tell a failed save from a good one.
            return true;
        }
    }
}
