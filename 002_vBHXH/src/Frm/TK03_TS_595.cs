using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>TK3-TS (Decision 595): the rows of hs_TK03TS_595_dt for the period.</summary>
    public class TK03_TS_595 : EntityGridControl<hs_TK03TS_595_dt>
    {
        private readonly Ihs_TK03TS_595_dtService _hsTk03TsSrv;

        /// <summary>Set by the host before the first load of a period.</summary>
        public bool first;

        /// <summary>The unit's fields under the captions of the TK3-TS form (those its twin TK03_TS_959 shows).</summary>
        private static readonly Dictionary<string, string> Captions = new Dictionary<string, string>
        {
            { "MaDonVi", "Mã đơn vị" }, { "TenDonVi", "Tên đơn vị" }, { "MaSoThue", "Mã số thuế" },
            { "DiaChi", "Địa chỉ Trụ sở chính" }, { "DiaChiGD", "Nơi đăng ký kinh doanh" }, { "DiaChiLienHe", "Địa chỉ liên hệ" },
            { "LoaiHinh", "Loại hình đơn vị" }, { "NganhNgheSX", "Ngành nghề sản xuất" }, { "DienThoai", "Điện thoại" },
            { "Email", "Email (nếu có)" }, { "SoQuyetDinh", "Số quyết định" }, { "NoiCapQuyetDinh", "Nơi cấp quyết định thành lập" },
            { "PhuongThucDong", "Phương thức đóng" }, { "PTD3", "Đóng 3 tháng một lần" }, { "PTD6", "Đóng 6 tháng một lần" },
            { "NoiDung", "Nội dung" }, { "HoSoKemTheo", "Hồ sơ kèm theo" }
        };

        public TK03_TS_595()
        {
            _hsTk03TsSrv = IoC.Resolve<Ihs_TK03TS_595_dtService>();
            // The shared layout of the declaration grids (ID hidden, the add-row on top) with the form's captions.
            uG_DuLieu.InitializeLayout += (s, e) =>
            {
                e.Layout.Bands[0].Columns["IdRef"].Hidden = true;
                foreach (var c in Captions) e.Layout.Bands[0].Columns[c.Key].Header.Caption = c.Value;
                BaseClass.FixGrid(uG_DuLieu);
            };
        }

        protected override IEnumerable<hs_TK03TS_595_dt> LoadRows(int idRef)
        {
            return _hsTk03TsSrv.GetAllByIdRef(idRef);
        }

        protected override bool SaveRows(int idRef, List<hs_TK03TS_595_dt> rows, List<hs_TK03TS_595_dt> deleted)
        {
            rows.ForEach(r => r.IdRef = idRef);
            return _hsTk03TsSrv.Delete(deleted.Where(r => r.ID > 0).Select(r => r.ID)) && _hsTk03TsSrv.AddOrUpdate(rows);
        }
    }
}
