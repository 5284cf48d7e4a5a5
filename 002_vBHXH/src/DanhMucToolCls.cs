using System.Collections.Generic;
using System.Linq;
using vBHXH.Base;

namespace vBHXH
{
    // Catalogue look-ups of the declaration tools.
    public class DanhMucToolCls
    {
        // The regional minimum wages (CaseClass.lstLuong) of one region; MaKhuVuc is the region code as two digits ("01").
        public List<MucLuongVung> GetMlttVung(int maVung)
        {
            return CaseClass.lstLuong.Where(p => p.MaVung == maVung)
                .Select(p => new MucLuongVung { MaKhuVuc = p.MaVung.ToString("00"), Tien = p.Tien }).ToList();
        }

        public class MucLuongVung
        {
            public string MaKhuVuc { get; set; }
            public double Tien { get; set; }
        }
    }
}
