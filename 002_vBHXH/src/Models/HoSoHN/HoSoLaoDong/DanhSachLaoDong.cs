/*
 * Wraps a list of hoso_laodong records that starts empty, so callers can add items without a null
 * check.
 */
namespace vBHXH.Models.HoSoHN.HoSoLaoDong
{
    using System.Collections.Generic;

    public class DanhSachLaoDong
    {
        public DanhSachLaoDong()
        {
            Laodongs = new List<hoso_laodong>();
        }

        public List<hoso_laodong> Laodongs { get; set; }
    }
}
