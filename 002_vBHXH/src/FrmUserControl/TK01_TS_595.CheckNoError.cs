/*
 * Validates a ThanhVien_595 record by checking its required fields and the length of MaSoBHXH.
 */
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using NHibernate.Engine;
using NHibernate;
using nhibernateCor.Domain;
using NHibernate.Criterion;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        private bool checkNoError(ThanhVien_595 b)
        {
            // MaSoBHXH may be empty, but if given it must be exactly 10 characters, so "123"
            // fails. HoTen, NgaySinh, MaTinh_KS, MaHuyen_KS, MoiQuanHe, GioiTinh, DanToc and
            // QuocTich must all be non-empty.
            if ( (!ConvertProcess.IsNullOrEmpty(b.MaSoBHXH) && b.MaSoBHXH.Length != 10) || !(!ConvertProcess.IsNullOrEmpty(b.HoTen) && !ConvertProcess.IsNullOrEmpty(b.NgaySinh) 
                && !ConvertProcess.IsNullOrEmpty(b.MaTinh_KS) && !ConvertProcess.IsNullOrEmpty(b.MaHuyen_KS) && !ConvertProcess.IsNullOrEmpty(b.MoiQuanHe) 
                && !ConvertProcess.IsNullOrEmpty(b.GioiTinh) && !ConvertProcess.IsNullOrEmpty(b.DanToc)) || ConvertProcess.IsNullOrEmpty(b.QuocTich))
                    return false;
            // Reached only when no rule above failed.
            return true;
        }
    }
}
