/*
 * Builds a TK1-TS declaration XML from one of three kinds of source rows and writes it to a new
 * file under the application's xmlData folder. Each method turns every source row into a LaoDong
 * entry numbered from 1. When the row names a household head, it attaches a PhuLuc household block
 * holding that household's ThanhVien members. It then serialises the resulting TK01_TS through
 * GenerateXML.CreatePO and rewrites the saved text so "utf-16" reads "utf-16le". The methods
 * differ mainly in how members are matched to a row: by Id_HoSo together with Id_DoiTuong, by
 * Id_TK01, or by Id_HoSo alone. Each returns the written path, or null after any exception has
 * been shown to the user.
 */
using HtmlAgilityPack;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using vBHXH.Models;
using static vBHXH.Models.HoSoVN.TK01_IVAN;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport{
        /// <summary>
        /// Builds the TK1 file from D03-TS rows. A household's members are the ThanhVien_595
        /// entries whose Id_HoSo equals the row's Id_HoSo and whose Id_DoiTuong equals the row's
        /// Id_NhanKhau. NoInlining keeps the JIT from inlining this method. Returns the full path
        /// of the written file, or null when any step throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_TK01TS_D03_595( string fileOutput, List<hs_D03TS_595_dt> listD03_595_dt, List<ThanhVien_595> listthanhvien_595 ) {
            try
            {
                // The output folder is named after the current time to the second, so two calls
                // within the same second share one folder. The new GUID in the file name keeps
                // their files apart.
                String strdatetime = DateTime.Now.ToString( "yyyyMMddHHmmss" );
                string ngaythangnam = ConvertProcess.ConvertLongDateSignToString( DateTime.Now );
                Guid matokhai = Guid.NewGuid();
                // The path is joined with backslashes, so it assumes a Windows file system.
                // CreateDirectory runs only when the folder does not exist yet.
                string path = System.Windows.Forms.Application.StartupPath + @"\xmlData\" + strdatetime;
                if ( !System.IO.Directory.Exists( path ) ) System.IO.Directory.CreateDirectory( path );
                // The written file takes this _01-SBH_- name with no extension. It is built from
                // the formatted current date, the new GUID and the caller's fileOutput.
                string idhoso = ngaythangnam + matokhai + "_" + fileOutput + "_01-SBH_-";
                string filename = ngaythangnam + matokhai + "_" + fileOutput + "_04-SBH_-";
                string fullpath = path + @"\" + idhoso;

                TK01_TS tk01_ts = new TK01_TS();
                List<LaoDong> lstlaodong = new List<LaoDong>();
                int stt = 1;
                // The type test also drops null entries, because "is" is false for null. stt
                // advances only for rows that pass, so numbering stays contiguous from 1.
                foreach ( var dt in listD03_595_dt.Where( p => p is hs_D03TS_595_dt ) ) {
                    // Text fields fall back to empty strings, and the ward codes Maxa_KS and
                    // Maxa_NN fall back to "00000". DanToc must be numeric: "5" becomes "005"
                    // through {0:000}, while a non-numeric value throws FormatException and aborts
                    // the whole file. GioiTinh is inverted: a source value of 1 becomes "0", any
                    // other value "1", and an absent one stays empty. CCNS becomes "0" when null
                    // or empty.
                    var tmpld = new LaoDong {
                        STT = stt++,
                        HoTen = dt.HoTen,
                        NgaySinh = ConvertProcess.ToStringByCCNS( dt.NgaySinh, ConvertProcess.ToInt( dt.CCNS ) ),
                        DanToc = !ConvertProcess.StrIsNullOrEmpty( dt.DanToc ) ? string.Format( "{0:000}", int.Parse( dt.DanToc ) ) ?? "" : "",
                        QuocTich = dt.QuocTich ?? "",
                        GioiTinh = ConvertProcess.IsNotNullOrEmpty( dt.GioiTinh ) ? dt.GioiTinh.Value == 1 ? "0" : "1" : string.Empty,
                        Matinh_KS = dt.MaTinh_KS ?? "",
                        Mahuyen_KS = dt.MaHuyen_KS ?? "",
                        Maxa_KS = ConvertProcess.IsNotNullOrEmpty( dt.MaXa_KS ) ? dt.MaXa_KS : "00000",
                        Diachi_NN = dt.DiaChi_NN ?? "",
                        Matinh_NN = dt.MaTinh_NN ?? "",
                        Mahuyen_NN = dt.MaHuyen_NN ?? "",
                        Maxa_NN = ConvertProcess.IsNotNullOrEmpty( dt.MaXa_NN ) ? dt.MaXa_NN : "00000",
                        Diachi_KS = dt.DiaChi_KS ?? "",
                        Ten_ChaMe_Giamho = dt.Ten_ChaMe_GiamHo ?? "",
                        MasoBHXH = dt.MaSoBHXH ?? "",
                        Dienthoai_LH = dt.DienThoaiLH ?? "",
                        Email_LH = dt.Email_LH ?? "",
                        CMND = dt.CMND ?? "",
                        Maho_Giadinh = dt.MaHo_GiaDinh ?? "",
                        Mucdong = dt.MucDong ?? "",
                        Phuongthuc = dt.PhuongThuc ?? "",
                        MaTinhBenhVien = dt.MaTinh_BV ?? "",
                        MaBenhVien = dt.Ma_BV ?? "",
                        Noidung_Thaydoi = dt.NoiDung_ThayDoi ?? "",
                        HosoKemtheo = dt.HoSoKemTheo ?? "",
                        CCNS = ConvertProcess.IsNullOrEmpty(dt.CCNS) ? "0" : dt.CCNS,
                        ID = dt.ID_TK01 ?? "",
                    };
                    // The household appendix is filled only when the row names a household head.
                    // Otherwise the worker gets a null PhuLuc.
                    var tmppl = new PhuLuc();
                    if ( !ConvertProcess.StrIsNullOrEmpty( dt.HoTen_ChuHo ) ) {
                        tmppl.Hoten_Chuho = dt.HoTen_ChuHo ?? "";
                        tmppl.Maso_HoGiadinh = dt.MaSo_HoGiaDinh ?? "";
                        // LoaiGiayTo goes through ConvertProcess.ToInt and is written back with
                        // format "0", a plain integer with no padding or group separators.
                        tmppl.LoaiGiayTo = ConvertProcess.IsNotNullOrEmpty( dt.LoaiGiayTo ) ? ConvertProcess.ToInt( dt.LoaiGiayTo ).ToString( "0" ) : "";
                        tmppl.SoGiayTo = dt.SoGiayTo ?? "";
                        tmppl.Diachi_HK = dt.DiaChi_HK ?? "";
                        tmppl.MaTinh = dt.MaTinh ?? "";
                        // A missing household ward code becomes "00000", the same default used for
                        // the birth and residence wards.
                        tmppl.MaXa = ConvertProcess.IsNotNullOrEmpty( dt.MaXa ) ? dt.MaXa : "00000";
                        tmppl.MaHuyen = dt.MaHuyen ?? "";
                        tmppl.MaThon = dt.MaThon ?? "";
                        tmppl.DienThoai = dt.DienThoai ?? "";
                        tmppl.DSThanhVien = new List<ThanhVien>();
                        // Member numbering restarts at 1 for every household.
                        int tmpstt = 1;
                        // The same query runs twice, once to test for any match and once to
                        // iterate, and both passes keep the order of listthanhvien_595.
                        if ( ( from a in listthanhvien_595
                               where a.Id_HoSo == dt.Id_HoSo
                               && a.Id_DoiTuong == dt.Id_NhanKhau
                               select a ).ToList().Count > 0 ) {
                            foreach ( var tmpThanhVien595 in ( from a in listthanhvien_595
                                                             where a.Id_HoSo == dt.Id_HoSo
                                                             && a.Id_DoiTuong == dt.Id_NhanKhau
                                                             select a ).ToList() ) {
                                var tvien = new ThanhVien();
                                tvien.STT = tmpstt.ToString();
                                tmpstt++;
                                tvien.HoTen = tmpThanhVien595.HoTen ?? "";
                                tvien.MasoBHXH = tmpThanhVien595.MaSoBHXH ?? "";
                                // Member birth dates are expected as dd/MM/yyyy text of at least
                                // ten characters. The member's CCNS chooses how much of the date
                                // is kept.
                                if ( !ConvertProcess.StrIsNullOrEmpty( tmpThanhVien595.NgaySinh ) ) {
                                    if ( tmpThanhVien595.CCNS == "1" ) {
                                        // CCNS "1" keeps month and year: "15/03/1990" gives
                                        // Substring(3,7) = "03/1990" and so "01/03/1990".
                                        tvien.NgaySinh = string.Format( "01/{0}", tmpThanhVien595.NgaySinh.Substring( 3, 7 ) );
                                    }
                                    else if ( tmpThanhVien595.CCNS == "2" ) {
                                        // CCNS "2" keeps the year only: "15/03/1990" gives "1990"
                                        // and so "01/1990".
                                        tvien.NgaySinh = string.Format( "01/{0}", tmpThanhVien595.NgaySinh.Substring( 6, 4 ) );
                                    }
                                    else {
                                        // Any other CCNS keeps the first ten characters, so
                                        // "15/03/1990 00:00:00" becomes "15/03/1990". Text shorter
                                        // than a substring needs throws
                                        // ArgumentOutOfRangeException, and the method returns
                                        // null.
                                        tvien.NgaySinh = tmpThanhVien595.NgaySinh.Substring( 0, 10 );
                                    }
                                }
                                else
                                    tvien.NgaySinh = "";
                                // Same inversion as for the worker: "1" becomes "0", any other
                                // non-empty value "1".
                                tvien.GioiTinh = ConvertProcess.IsNotNullOrEmpty( tmpThanhVien595.GioiTinh ) ?
                                    tmpThanhVien595.GioiTinh == "1" ? "0" : "1"
                                    : string.Empty;
                                // As for the worker, DanToc is padded to three digits and must
                                // parse as an integer.
                                tvien.DanToc = !ConvertProcess.IsNullOrEmpty( tmpThanhVien595.DanToc ) ? string.Format( "{0:000}", int.Parse( tmpThanhVien595.DanToc ) ) ?? "" : "";
                                tvien.QuocTich = tmpThanhVien595.QuocTich ?? "";
                                tvien.Matinh_KS = tmpThanhVien595.MaTinh_KS ?? "";
                                tvien.Mahuyen_KS = tmpThanhVien595.MaHuyen_KS ?? "";
                                tvien.Maxa_KS = ConvertProcess.IsNotNullOrEmpty( tmpThanhVien595.MaXa_KS ) ? tmpThanhVien595.MaXa_KS : "00000";
                                tvien.MoiQuanHe = tmpThanhVien595.MoiQuanHe ?? "";
                                tvien.CMND = tmpThanhVien595.CMND ?? "";
                                tvien.DiachiDK_KS = tmpThanhVien595.DiaChiDK_KS ?? "";
                                tvien.Ghichu = tmpThanhVien595.GhiChu ?? "";
                                // CCNS and NguoiThamGia are passed through ToInt and written back
                                // as integer text.
                                tvien.CCNS = ConvertProcess.ToInt( tmpThanhVien595.CCNS ).ToString();
                                tvien.NguoiThamGia = ConvertProcess.ToInt( tmpThanhVien595.NguoiThamGia ).ToString();
                                tmppl.DSThanhVien.Add( tvien );
                            }

                        }
                        else {
                            // With no matching members, the list is set to null rather than left
                            // empty, while the appendix itself is still attached.
                            tmppl.DSThanhVien = null;
                        }
                    }
                    else {
                        // No household head, so the row carries no appendix.
                        tmppl = null;
                    }
                    tmpld.PhuLuc = tmppl;
                    lstlaodong.Add( tmpld );
                }

                tk01_ts.NoiDung = lstlaodong;
                tk01_ts.Cky = "";//ky dien tu
                // CreatePO serialises the whole TK01_TS graph, workers with their appendices and
                // members, to fullpath.
                GenerateXML.CreatePO( tk01_ts, fullpath );
                // The saved text is read back and every occurrence of "utf-16", in the declaration
                // or in any field value, becomes "utf-16le". WriteAllText then saves it with its
                // default encoding, UTF-8 without a byte order mark.
                string s = System.IO.File.ReadAllText( fullpath );
                s = s.Replace( "utf-16", "utf-16le" );
                System.IO.File.WriteAllText( fullpath, s );

                return fullpath;
            }
            catch ( Exception ex ) {
                // A failure in any step is reported through ShowException and turned into a null
                // return, so callers must check for null. These steps include folder creation,
                // parsing, substring, serialisation or file I/O. A folder or a partly written file
                // may remain behind.
                FormatProcess.ShowException( ex, false, "" );
                return null;
            }
        }
        /// <summary>
        /// Writes the TK1-TS (QĐ 595) rows and their households as the gateway's TK1 XML, in the
        /// same layout as the TK1 built from D03-TS; returns the file's path, or null after an
        /// error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_TK01TS_595( string fileOutput, List<hs_TK01TS_595_dt> listTK01_595_dt, List<ThanhVien_595> listthanhvien_595 ) {
            // Unlike the D03 and D05 variants, every element of listTK01_595_dt is used without a
            // type test. Members are matched on Id_TK01 alone.
            try
            {
                // Folder and file naming follow the same rules as the D03 variant: one folder per
                // second and a fresh GUID per file.
                String strdatetime = DateTime.Now.ToString( "yyyyMMddHHmmss" );
                string ngaythangnam = ConvertProcess.ConvertLongDateSignToString( DateTime.Now );
                Guid matokhai = Guid.NewGuid();
                string path = System.Windows.Forms.Application.StartupPath + @"\xmlData\" + strdatetime;
                if ( !System.IO.Directory.Exists( path ) ) System.IO.Directory.CreateDirectory( path );
                string idhoso = ngaythangnam + matokhai + "_" + fileOutput + "_01-SBH_-";
                string filename = ngaythangnam + matokhai + "_" + fileOutput + "_04-SBH_-";
                string fullpath = path + @"\" + idhoso;

                TK01_TS tk01_ts = new TK01_TS();
                List<LaoDong> lstlaodong = new List<LaoDong>();
                int stt = 1;
                // stt numbers every input row from 1, in list order.
                foreach ( var dt in listTK01_595_dt ) {
                    // The mapping matches the D03 variant, with two differences. GioiTinh is
                    // compared as the string "1", and CCNS falls back to "0" only when null, so an
                    // empty CCNS passes through unchanged.
                    var tmpld = new LaoDong {
                        STT = stt++,
                        HoTen = dt.HoTen,
                        NgaySinh = ConvertProcess.ToStringByCCNS( dt.NgaySinh, ConvertProcess.ToInt( dt.CCNS ) ),
                        DanToc = !ConvertProcess.StrIsNullOrEmpty( dt.DanToc ) ? string.Format( "{0:000}", int.Parse( dt.DanToc ) ) ?? "" : "",
                        QuocTich = dt.QuocTich ?? "",
                        GioiTinh = ConvertProcess.IsNotNullOrEmpty( dt.GioiTinh ) ? dt.GioiTinh == "1" ? "0" : "1" : string.Empty,
                        Matinh_KS = dt.MaTinh_KS ?? "",
                        Mahuyen_KS = dt.MaHuyen_KS ?? "",
                        Maxa_KS = ConvertProcess.IsNotNullOrEmpty( dt.MaXa_KS ) ? dt.MaXa_KS : "00000",
                        Diachi_NN = dt.DiaChi_NN ?? "",
                        Matinh_NN = dt.MaTinh_NN ?? "",
                        Mahuyen_NN = dt.MaHuyen_NN ?? "",
                        Maxa_NN = ConvertProcess.IsNotNullOrEmpty( dt.MaXa_NN ) ? dt.MaXa_NN : "00000",
                        Diachi_KS = dt.DiaChi_KS ?? "",
                        Ten_ChaMe_Giamho = dt.Ten_ChaMe_GiamHo ?? "",
                        MasoBHXH = dt.MaSoBHXH ?? "",
                        Dienthoai_LH = dt.DienThoaiLH ?? "",
                        Email_LH = dt.Email_LH ?? "",
                        CMND = dt.CMND ?? "",
                        Maho_Giadinh = dt.MaHo_GiaDinh ?? "",
                        Mucdong = dt.MucDong ?? "",
                        Phuongthuc = dt.PhuongThuc ?? "",
                        MaTinhBenhVien = dt.MaTinh_BV ?? "",
                        MaBenhVien = dt.Ma_BV ?? "",
                        Noidung_Thaydoi = dt.NoiDung_ThayDoi ?? "",
                        HosoKemtheo = dt.HoSoKemTheo ?? "",
                        CCNS = dt.CCNS ?? "0",
                        ID = dt.ID_TK01 ?? "",
                    };
                    // As in the other variants, the appendix exists only when HoTen_ChuHo is
                    // non-empty.
                    var tmppl = new PhuLuc();
                    if ( !ConvertProcess.StrIsNullOrEmpty( dt.HoTen_ChuHo ) ) {
                        tmppl.Hoten_Chuho = dt.HoTen_ChuHo ?? "";
                        tmppl.Maso_HoGiadinh = dt.MaSo_HoGiaDinh ?? "";
                        tmppl.LoaiGiayTo = ConvertProcess.IsNotNullOrEmpty( dt.LoaiGiayTo ) ? ConvertProcess.ToInt( dt.LoaiGiayTo ).ToString( "0" ) : "";
                        tmppl.SoGiayTo = dt.SoGiayTo ?? "";
                        tmppl.Diachi_HK = dt.DiaChi_HK ?? "";
                        tmppl.MaTinh = dt.MaTinh ?? "";
                        tmppl.MaXa = ConvertProcess.IsNotNullOrEmpty( dt.MaXa ) ? dt.MaXa : "00000";
                        tmppl.MaHuyen = dt.MaHuyen ?? "";
                        tmppl.MaThon = dt.MaThon ?? "";
                        tmppl.DienThoai = dt.DienThoai ?? "";
                        tmppl.DSThanhVien = new List<ThanhVien>();
                        int tmpstt = 1;
                        // Household members are the members of the row's household.
                        if ( ( from a in listthanhvien_595
                               where a.Id_TK01 == dt.ID_TK01
                               select a ).ToList().Count > 0 ) {
                            // A member joins this household when its Id_TK01 equals the row's
                            // ID_TK01. The query runs once for the count test and again here.
                            foreach ( var tmpThanhVien595 in ( from a in listthanhvien_595
                                                             where a.Id_TK01 == dt.ID_TK01
                                                             select a ).ToList() ) {
                                var tvien = new ThanhVien();
                                tvien.STT = tmpstt.ToString();
                                tmpstt++;
                                tvien.HoTen = tmpThanhVien595.HoTen ?? "";
                                tvien.MasoBHXH = tmpThanhVien595.MaSoBHXH ?? "";
                                if ( !ConvertProcess.StrIsNullOrEmpty( tmpThanhVien595.NgaySinh ) ) {
                                    if ( tmpThanhVien595.CCNS == "1" ) {
                                        // CCNS "1" gives "01/" plus month and year, for example
                                        // "01/03/1990".
                                        tvien.NgaySinh = string.Format( "01/{0}", tmpThanhVien595.NgaySinh.Substring( 3, 7 ) );
                                    }
                                    else if ( tmpThanhVien595.CCNS == "2" ) {
                                        // CCNS "2" gives "01/" plus the year, for example
                                        // "01/1990".
                                        tvien.NgaySinh = string.Format( "01/{0}", tmpThanhVien595.NgaySinh.Substring( 6, 4 ) );
                                    }
                                    else {
                                        // Other CCNS values keep the first ten characters; shorter
                                        // text throws and ends the method with null.
                                        tvien.NgaySinh = tmpThanhVien595.NgaySinh.Substring( 0, 10 );
                                    }
                                }
                                else
                                    tvien.NgaySinh = "";
                                tvien.GioiTinh = ConvertProcess.IsNotNullOrEmpty( tmpThanhVien595.GioiTinh ) ?
                                    tmpThanhVien595.GioiTinh == "1" ? "0" : "1"
                                    : string.Empty;
                                // DanToc is padded to three digits, for example "7" becomes "007",
                                // and must parse as an integer.
                                tvien.DanToc = !ConvertProcess.IsNullOrEmpty( tmpThanhVien595.DanToc ) ? string.Format( "{0:000}", int.Parse( tmpThanhVien595.DanToc ) ) ?? "" : "";
                                tvien.QuocTich = tmpThanhVien595.QuocTich ?? "";
                                tvien.Matinh_KS = tmpThanhVien595.MaTinh_KS ?? "";
                                tvien.Mahuyen_KS = tmpThanhVien595.MaHuyen_KS ?? "";
                                tvien.Maxa_KS = ConvertProcess.IsNotNullOrEmpty( tmpThanhVien595.MaXa_KS ) ? tmpThanhVien595.MaXa_KS : "00000";
                                tvien.MoiQuanHe = tmpThanhVien595.MoiQuanHe ?? "";
                                tvien.CMND = tmpThanhVien595.CMND ?? "";
                                tvien.DiachiDK_KS = tmpThanhVien595.DiaChiDK_KS ?? "";
                                tvien.Ghichu = tmpThanhVien595.GhiChu ?? "";
                                tvien.CCNS = ConvertProcess.ToInt( tmpThanhVien595.CCNS ).ToString();
                                tvien.NguoiThamGia = ConvertProcess.ToInt( tmpThanhVien595.NguoiThamGia ).ToString();
                                tmppl.DSThanhVien.Add( tvien );
                            }

                        }
                        else {
                            // No matching members, so DSThanhVien is null while the appendix
                            // stays.
                            tmppl.DSThanhVien = null;
                        }
                    }
                    else {
                        // No household head, so PhuLuc is null for this worker.
                        tmppl = null;
                    }
                    tmpld.PhuLuc = tmppl;
                    lstlaodong.Add( tmpld );
                }

                tk01_ts.NoiDung = lstlaodong;
                tk01_ts.Cky = "";//ky dien tu
                // Serialisation and the "utf-16" to "utf-16le" rewrite are the same as in the D03
                // variant.
                GenerateXML.CreatePO( tk01_ts, fullpath );
                string s = System.IO.File.ReadAllText( fullpath );
                s = s.Replace( "utf-16", "utf-16le" );
                System.IO.File.WriteAllText( fullpath, s );

                return fullpath;
            }
            catch ( Exception ex ) {
                // Any exception is shown and null is returned in place of a path.
                FormatProcess.ShowException( ex, false, "" );
                return null;
            }
        }

        /// <summary>
        /// Builds the TK1 file from D05-TS rows. Members are every ThanhVien_595 whose Id_HoSo
        /// equals the row's, with no per-person key. As a result, each row sharing an Id_HoSo that
        /// has a household head receives the same member list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_TK01TS_D05_595( string fileOutput, List<hs_D05TS_595_dt> listD05_595_dt, List<ThanhVien_595> listthanhvien_595 ) {
            try
            {
                // Output location and file naming follow the same rules as the other two variants.
                String strdatetime = DateTime.Now.ToString( "yyyyMMddHHmmss" );
                string ngaythangnam = ConvertProcess.ConvertLongDateSignToString( DateTime.Now );
                Guid matokhai = Guid.NewGuid();
                string path = System.Windows.Forms.Application.StartupPath + @"\xmlData\" + strdatetime;
                if ( !System.IO.Directory.Exists( path ) ) System.IO.Directory.CreateDirectory( path );
                string idhoso = ngaythangnam + matokhai + "_" + fileOutput + "_01-SBH_-";
                string filename = ngaythangnam + matokhai + "_" + fileOutput + "_04-SBH_-";
                string fullpath = path + @"\" + idhoso;

                TK01_TS tk01_ts = new TK01_TS();
                List<LaoDong> lstlaodong = new List<LaoDong>();
                int stt = 1;
                // The type test drops null entries, and stt counts only the rows that remain.
                foreach ( var dt in listD05_595_dt.Where( p => p is hs_D05TS_595_dt ) ) {
                    // Phuongthuc prefers PhuongThucTK1. When that is empty it takes Phuongthuc,
                    // except that the value "Tất cả" becomes an empty string. For example, an
                    // empty PhuongThucTK1 with Phuongthuc "Tất cả" gives "". CCNS is "0" when
                    // null, otherwise its ToString().
                    var tmpld = new LaoDong {
                        STT = stt++,
                        HoTen = dt.HoTen,
                        NgaySinh = ConvertProcess.ToStringByCCNS( dt.NgaySinh, ConvertProcess.ToInt( dt.CCNS ) ),
                        GioiTinh = ConvertProcess.IsNotNullOrEmpty( dt.GioiTinh ) ? dt.GioiTinh == "1" ? "0" : "1" : string.Empty,
                        QuocTich = dt.QuocTich ?? "",
                        DanToc = !ConvertProcess.StrIsNullOrEmpty( dt.DanToc ) ? string.Format( "{0:000}", int.Parse( dt.DanToc ) ) ?? "" : "",
                        Matinh_KS = dt.MaTinh_KS ?? "",
                        Mahuyen_KS = dt.MaHuyen_KS ?? "",
                        Maxa_KS = ConvertProcess.IsNotNullOrEmpty( dt.MaXa_KS ) ? dt.MaXa_KS : "00000",
                        Diachi_NN = dt.DiaChi_NN ?? "",
                        Matinh_NN = dt.MaTinh_NN ?? "",
                        Mahuyen_NN = dt.MaHuyen_NN ?? "",
                        Maxa_NN = ConvertProcess.IsNotNullOrEmpty( dt.MaXa_NN ) ? dt.MaXa_NN : "00000",
                        Diachi_KS = dt.DiaChi_KS ?? "",
                        Ten_ChaMe_Giamho = dt.Ten_ChaMe_GiamHo ?? "",
                        MasoBHXH = dt.MasoBHXH ?? "",
                        Dienthoai_LH = dt.DienThoaiLH ?? "",
                        Email_LH = dt.Email_LH ?? "",
                        CMND = dt.CMND ?? "",
                        Maho_Giadinh = dt.MaHo_GiaDinh ?? "",
                        Mucdong = dt.MucDong ?? "",
                        Phuongthuc = ConvertProcess.IsNotNullOrEmpty( dt.PhuongThucTK1 ) ? dt.PhuongThucTK1 : dt.Phuongthuc == "Tất cả" ? "" : dt.Phuongthuc,
                        MaTinhBenhVien = dt.MaTinh_BV ?? "",
                        MaBenhVien = dt.Ma_BV ?? "",
                        Noidung_Thaydoi = dt.NoiDung_ThayDoi ?? "",
                        HosoKemtheo = dt.HoSoKemTheo ?? "",
                        CCNS = dt.CCNS == null ? "0" : dt.CCNS.ToString(),
                        ID = dt.ID_TK01 ?? ""
                    };
                    var tmppl = new PhuLuc();
                    if ( !ConvertProcess.StrIsNullOrEmpty( dt.HoTen_ChuHo ) ) {
                        tmppl.Hoten_Chuho = dt.HoTen_ChuHo ?? "";
                        tmppl.Maso_HoGiadinh = dt.MaSo_HoGiaDinh ?? "";
                        tmppl.LoaiGiayTo = ConvertProcess.IsNotNullOrEmpty( dt.LoaiGiayTo ) ? ConvertProcess.ToInt( dt.LoaiGiayTo ).ToString( "0" ) : "";
                        tmppl.SoGiayTo = dt.SoGiayTo ?? "";
                        tmppl.Diachi_HK = dt.DiaChi_HK ?? "";
                        tmppl.MaTinh = dt.MaTinh ?? "";
                        tmppl.MaXa = ConvertProcess.IsNotNullOrEmpty( dt.MaXa ) ? dt.MaXa : "00000";
                        tmppl.MaHuyen = dt.MaHuyen ?? "";
                        tmppl.MaThon = dt.MaThon ?? "";
                        tmppl.DienThoai = dt.DienThoai ?? "";
                        tmppl.DSThanhVien = new List<ThanhVien>();
                        int tmpstt = 1;
                        // Only Id_HoSo is compared here, unlike the D03 variant, which also
                        // matches Id_DoiTuong against Id_NhanKhau.
                        if ( ( from a in listthanhvien_595 where a.Id_HoSo == dt.Id_HoSo select a ).ToList().Count > 0 ) {
                            foreach ( var tmpThanhVien595 in ( from a in listthanhvien_595 where a.Id_HoSo == dt.Id_HoSo select a ).ToList() ) {
                                var tvien = new ThanhVien();
                                tvien.STT = tmpstt.ToString();
                                tmpstt++;
                                // The member's HoTen is copied as is, without the empty-string
                                // fallback used for the other member fields.
                                tvien.HoTen = tmpThanhVien595.HoTen;
                                tvien.MasoBHXH = tmpThanhVien595.MaSoBHXH ?? "";
                                if ( !ConvertProcess.StrIsNullOrEmpty( tmpThanhVien595.NgaySinh ) ) {
                                    // The birth-date precision comes from the member's own CCNS
                                    // value.
                                    if ( tmpThanhVien595.CCNS == "1" ) {
                                        // CCNS "1": "15/03/1990" becomes "01/03/1990".
                                        tvien.NgaySinh = string.Format( "01/{0}", tmpThanhVien595.NgaySinh.Substring( 3, 7 ) );
                                    }
                                    else if ( tmpThanhVien595.CCNS == "2" ) {
                                        // CCNS "2": "15/03/1990" becomes "01/1990".
                                        tvien.NgaySinh = string.Format( "01/{0}", tmpThanhVien595.NgaySinh.Substring( 6, 4 ) );
                                    }
                                    else {
                                        // Other CCNS values keep the first ten characters of the
                                        // text.
                                        tvien.NgaySinh = tmpThanhVien595.NgaySinh.Substring( 0, 10 );
                                    }
                                }
                                else
                                    tvien.NgaySinh = "";
                                tvien.GioiTinh = ConvertProcess.IsNotNullOrEmpty( tmpThanhVien595.GioiTinh ) ?
                                    tmpThanhVien595.GioiTinh == "1" ? "0" : "1"
                                    : string.Empty;
                                // DanToc must parse as an integer and is padded to three digits.
                                tvien.DanToc = !ConvertProcess.IsNullOrEmpty( tmpThanhVien595.DanToc ) ? string.Format( "{0:000}", int.Parse( tmpThanhVien595.DanToc ) ) ?? "" : "";
                                tvien.QuocTich = tmpThanhVien595.QuocTich ?? "";
                                tvien.Matinh_KS = tmpThanhVien595.MaTinh_KS ?? "";
                                tvien.Mahuyen_KS = tmpThanhVien595.MaHuyen_KS ?? "";
                                tvien.Maxa_KS = ConvertProcess.IsNotNullOrEmpty( tmpThanhVien595.MaXa_KS ) ? tmpThanhVien595.MaXa_KS : "00000";
                                tvien.MoiQuanHe = tmpThanhVien595.MoiQuanHe ?? "";
                                tvien.CMND = tmpThanhVien595.CMND ?? "";
                                tvien.DiachiDK_KS = tmpThanhVien595.DiaChiDK_KS ?? "";
                                tvien.Ghichu = tmpThanhVien595.GhiChu ?? "";
                                // CCNS and NguoiThamGia are normalised through ToInt before being
                                // written as text.
                                tvien.CCNS = ConvertProcess.ToInt( tmpThanhVien595.CCNS ).ToString();
                                tvien.NguoiThamGia = ConvertProcess.ToInt( tmpThanhVien595.NguoiThamGia ).ToString();
                                tmppl.DSThanhVien.Add( tvien );
                            }
                            tmpld.PhuLuc = tmppl;
                        }
                        else {
                            // No members share this Id_HoSo, so DSThanhVien is null.
                            tmppl.DSThanhVien = null;
                        }
                    }
                    else {
                        // Rows without a household head get no appendix.
                        tmppl = null;
                    }
                    tmpld.PhuLuc = tmppl;
                    lstlaodong.Add( tmpld );
                }

                tk01_ts.NoiDung = lstlaodong;
                tk01_ts.Cky = "";//ky dien tu
                // The graph is serialised to fullpath, and the file is then reread so its encoding
                // name can be replaced.
                GenerateXML.CreatePO( tk01_ts, fullpath );
                string s = System.IO.File.ReadAllText( fullpath );
                // Every "utf-16" in the text becomes "utf-16le", including any inside field
                // values.
                s = s.Replace( "utf-16", "utf-16le" );
                System.IO.File.WriteAllText( fullpath, s );

                return fullpath;
            }
            catch ( Exception ex ) {
                // Failures are shown to the user and the caller receives null.
                FormatProcess.ShowException( ex, false, "" );
                return null;
            }
        }
    }

}
