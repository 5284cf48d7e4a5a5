/*
 * Builds an extended copy of a hs_DK05TS_959_dt record that also carries the matching personnel
 * profile and its resolved address catalogue entries. The constructor copies the base fields and
 * resolves services through IoC. It then finds the profile whose Ma matches MANV and looks up
 * province, district and commune entries for both the current address and the household
 * registration address. All six address properties stay null when no profile is found.
 */
using System; 
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Models;
using nhibernateDa;

namespace vBHXH.Models
{
    public class hs_DK05TS_959_dt_HN: hs_DK05TS_959_dt
    {
        /// <summary>
        /// Profile whose Ma, in string form, equals the source MANV; null when none matches.
        /// </summary>
        public ns_hosonhansu HSNS { get; set; }
        public dm_tinh dmtinh { get; set; }        
        public dm_huyen dmhuyen { get; set; }
        public dm_xa dmxa { get; set; }
        /// <summary>
        /// The dmhk properties hold the household registration address; dmtinh, dmhuyen and dmxa
        /// hold the current address.
        /// </summary>
        public dm_tinh dmhktinh { get; set; }
        public dm_huyen dmhkhuyen { get; set; }
        public dm_xa dmhkxa { get; set; }
        public hs_DK05TS_959_dt_HN(hs_DK05TS_959_dt source)
        {
            CCNS = source.CCNS;
            GhiChu = source.GhiChu;
            GioiTinh = source.GioiTinh;
            CT02 = source.CT02;
            CT01 = source.CT01;
            ID = source.ID;
            IdRef = source.IdRef;
            Mabv = source.Mabv;
            MaTo = source.MaTo;
            Mavungss = source.Mavungss;
            MaXa = source.MaXa;
            NgaySinh = source.NgaySinh;
            NgayThamGia = source.NgayThamGia;
            PhuongAn = source.PhuongAn;
            Quyenloi = source.Quyenloi;
            SoDinhDanh = source.SoDinhDanh;
            Sothang = source.Sothang;
            STTNguoiThamGia = source.STTNguoiThamGia;
            TenTo = source.TenTo;
            TenXa = source.TenXa;
            Tinhbv = source.Tinhbv;
            Chame = source.Chame;
            ChiCoNamSinh = source.ChiCoNamSinh;
            MANV = source.MANV;
            // Services come from the IoC container at construction time, so the container must be
            // set up before this constructor runs.
            Ins_hosonhansuService hosoSV = IoC.Resolve<Ins_hosonhansuService>();
            Idm_vungLTTService vungLtt = IoC.Resolve<Idm_vungLTTService>();
            Idm_tinhService tinh = IoC.Resolve<Idm_tinhService>();
            Idm_huyenService huyen = IoC.Resolve<Idm_huyenService>();
            Idm_xaService phuongxa = IoC.Resolve<Idm_xaService>();
            HSNS = hosoSV.GetAll().Where(x => x.Ma.ToString() == source.MANV).FirstOrDefault();
            if (HSNS != null && hosoSV.ToString().Count() > 0)
            {
                dmtinh = tinh.GetAll().Where(x => x.ma_tinh==HSNS.DiaChiTinhThanh).FirstOrDefault();
                // A district is matched by province and district code together, and a commune by
                // all three codes, so an equal district code in another province is not picked.
                dmhuyen = huyen.GetAll().Where(x => x.ma_tinh== HSNS.DiaChiTinhThanh && x.ma_huyen==HSNS.DiaChiQuanHuyen).FirstOrDefault();
                dmxa = phuongxa.GetAll().Where(x => x.ma_xa == HSNS.DiaChiPhuongXa && x.ma_tinh == HSNS.DiaChiTinhThanh && x.ma_huyen==HSNS.DiaChiQuanHuyen).FirstOrDefault();
                dmhktinh = tinh.GetAll().Where(x => x.ma_tinh == HSNS.HoKhauTinhThanh).FirstOrDefault();
                dmhkhuyen = huyen.GetAll().Where(x => x.ma_tinh == HSNS.HoKhauTinhThanh && x.ma_huyen == HSNS.HoKhauQuanHuyen).FirstOrDefault();
                dmhkxa = phuongxa.GetAll().Where(x => x.ma_tinh==HSNS.HoKhauTinhThanh && x.ma_huyen==HSNS.HoKhauQuanHuyen && x.ma_xa==HSNS.HoKhauPhuongXa).FirstOrDefault();
            }
        }
    }
}
