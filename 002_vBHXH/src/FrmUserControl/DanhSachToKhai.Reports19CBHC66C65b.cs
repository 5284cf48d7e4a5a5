/*
 * Builds, previews or exports several insurance dossier forms for the DanhSachToKhai control. Each
 * HoSo_ method loads one record by id into a shared field, points a report component at a template
 * under the application folder, and attaches its GetReportParameter handler before calling
 * Prepare. The handler then copies that field's text values into named report parameters,
 * replacing nulls with an empty string or a dashed or underscored blank. Depending on _export, the
 * prepared report is either written to a file or shown in a maximized preview dialog. Exceptions
 * are caught and shown in every method rather than passed to the caller.
 */
using System;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using nhibernateCor.Domain;
using PerpetuumSoft.Reporting.View;
using nhibernateCor.IService;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class DanhSachToKhai : UserControl
	{
		/// <summary>
		/// Fills the 02QD613 parameters from _thamSoPhieuGiaoNhan, _phieugiaonhan and _hs02Qd613dt,
		/// which must be set before the report is prepared. KinhGui is looked up from the company
		/// id each time the event fires rather than read from a stored field.
		/// </summary>
		private void rptHoSo_02QD613_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			try
			{
				// If any source object is null, the NullReferenceException is caught below, and
				// parameters assigned before that point keep their values.
				e.Parameters["MaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
				e.Parameters["KinhGui"].Value = _danhmuc_cqquanlyBHXHSrv.GetKinhGuiByCongTyID(_thongtincty.ID);
				e.Parameters["GuiQDThuocLoai"].Value = _phieugiaonhan.CT6 ?? "";
				e.Parameters["TinhThanhPho"].Value = _thamSoPhieuGiaoNhan.TinhThanhPho ?? "";
				e.Parameters["SoQDBHXH"].Value = _hs02Qd613dt.SoQDBHXH ?? "";
				e.Parameters["NgayRaQD"].Value = _hs02Qd613dt.NgayRaQD ?? "";
				e.Parameters["SoHoSoMSLD"].Value = _hs02Qd613dt.SoHoSoMSLD ?? "";
				e.Parameters["HoTen"].Value = _hs02Qd613dt.HoTen ?? "";
				e.Parameters["DiaChi"].Value = _hs02Qd613dt.DiaChi ?? "";
				e.Parameters["DS"].Value = _hs02Qd613dt.BHXHType ?? "";
				e.Parameters["CT01"].Value = _hs02Qd613dt.CT01 ?? "";
				e.Parameters["CT02"].Value = _hs02Qd613dt.CT02 ?? "";
				e.Parameters["CT03"].Value = _hs02Qd613dt.CT03 ?? "";
				e.Parameters["CT04"].Value = _hs02Qd613dt.CT04 ?? "";
				e.Parameters["CT05"].Value = _hs02Qd613dt.CT05 ?? "";
				e.Parameters["CT06"].Value = _hs02Qd613dt.CT06 ?? "";
				e.Parameters["CT07"].Value = _hs02Qd613dt.CT07 ?? "";
				e.Parameters["CT08"].Value = _hs02Qd613dt.CT08 ?? "";
				e.Parameters["CT09"].Value = _hs02Qd613dt.CT09 ?? "";
				e.Parameters["NgaySinh"].Value = _hs02Qd613dt.NgaySinh ?? "";
			}
			catch (Exception ex)
			{
				// The error is shown to the user and not rethrown, so the event handler returns
				// normally.
				ex.ShowException();
			}
		}

		//in tat ca giay to ho so 19CBH
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HoSo_19CBH(int idRef)
		{
			try
			{
				// The loaded record is kept in _hs19Cbh for the parameter handler to read. The id
				// is formatted with the invariant culture, so it never picks up culture-specific
				// digits or grouping.
				_hs19Cbh = _hs19CbhSrv.Get(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture));
				// The template path is joined by plain string concatenation, with no separator
				// added between StartupPath and the relative path.
				rpt19CBH.FilePath = Application.StartupPath + ReportPath.KH19CBH;
				using (var preview = new PreviewForm(rpt19CBH))
				{
					preview.WindowState = FormWindowState.Maximized;
					// Removing the handler before adding it leaves exactly one subscription, so
					// printing the same form again does not run the handler twice per Prepare.
					rpt19CBH.GetReportParameter -= rptHoSo_19CBH_GetReportParameter;
					rpt19CBH.GetReportParameter += rptHoSo_19CBH_GetReportParameter;
					// The handler is attached before this call so that the parameters it fills are
					// available while the report is built.
					rpt19CBH.Prepare();
					// With _export set, the report is written to a file named by GetNameExport
					// from the prefix and id, and no dialog appears. The preview form is still
					// created and then disposed.
					if (_export)
					{
						ExportExtensions.ExportTo(rpt19CBH, GetNameExport("hs_19CBH", idRef));
					}
					else preview.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		// parameter cho hs 19CBH
		private void rptHoSo_19CBH_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			try
			{
				// The receipt-wide values come first, followed by the applicant fields of _hs19Cbh
				// (NDN_) and the review fields (CQ_ and CQBH_).
				e.Parameters["MaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
				e.Parameters["KinhGui"].Value = _danhmuc_cqquanlyBHXHSrv.GetKinhGuiByCongTyID(_thongtincty.ID);
				e.Parameters["TinhThanhPho"].Value = _thamSoPhieuGiaoNhan.TinhThanhPho ?? "";

				e.Parameters["TenCQBH"].Value = _hs19Cbh.TenCQBH ?? "";
				e.Parameters["NDN_HoTen"].Value = _hs19Cbh.NDN_HoTen ?? "";
				e.Parameters["NDN_NamSinh"].Value = _hs19Cbh.NDN_NamSinh ?? "";
				e.Parameters["NDN_NoiCuTru"].Value = _hs19Cbh.NDN_NoiCuTru ?? "";
				e.Parameters["NDN_SoDienThoai"].Value = _hs19Cbh.NDN_SoDienThoai ?? "";
				e.Parameters["NDN_SoSoBHXH"].Value = _hs19Cbh.NDN_SoSoBHXH ?? "";
				e.Parameters["NDN_LoaiCheDo"].Value = _hs19Cbh.NDN_LoaiCheDo ?? "";
				e.Parameters["NDN_SoTienDuocHuongCheDo"].Value = _hs19Cbh.NDN_SoTienDuocHuongCheDo ?? "";
				e.Parameters["NDN_NoiLinhCheDo"].Value = _hs19Cbh.NDN_NoiLinhCheDo ?? "";
				e.Parameters["NDN_SoThangChuaNhanCheDo"].Value = _hs19Cbh.NDN_SoThangChuaNhanCheDo ?? "";
				e.Parameters["NDN_TuThangNam"].Value = _hs19Cbh.NDN_TuThangNam ?? "";
				e.Parameters["NDN_DenThangNam"].Value = _hs19Cbh.NDN_DenThangNam ?? "";
				e.Parameters["NDN_SoTienChuaNhanCheDo"].Value = _hs19Cbh.NDN_SoTienChuaNhanCheDo ?? "";
				e.Parameters["NDN_LyDoKhongLinhCheDo"].Value = _hs19Cbh.NDN_LyDoKhongLinhCheDo ?? "";
				e.Parameters["NDN_NoiLinhTienTruyLinh"].Value = _hs19Cbh.NDN_NoiLinhTienTruyLinh ?? "";
				e.Parameters["NDN_ThoiGianXuatCanh"].Value = _hs19Cbh.NDN_ThoiGianXuatCanh ?? "";
				e.Parameters["NDN_NgayLamDon"].Value = _hs19Cbh.NDN_NgayLamDon ?? "";
				e.Parameters["CQ_NguoiDuyet"].Value = _hs19Cbh.CQ_NguoiDuyet ?? "";
				e.Parameters["CQ_NgayDuyet"].Value = _hs19Cbh.CQ_NgayDuyet ?? "";

				e.Parameters["CQBH_TongSoThangTruyLinh"].Value = _hs19Cbh.CQBH_TongSoThangTruyLinh ?? "";
				e.Parameters["CQBH_ThangNam"].Value = _hs19Cbh.CQBH_ThangNam ?? "";
				e.Parameters["CQBH_DenThangNam"].Value = _hs19Cbh.CQBH_DenThangNam ?? "";
				e.Parameters["CQBH_TongSoTienTruyLinh"].Value = _hs19Cbh.CQBH_TongSoTienTruyLinh ?? "";
				e.Parameters["CQBH_NgayDuyet"].Value = _hs19Cbh.CQBH_NgayDuyet ?? "";
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		// in ho so c66 HD
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HoSo_C66HD(int idRef)
		{
			try
			{
				// A null list leaves _hsc66hd holding whatever an earlier print stored. A non-null
				// list is indexed at position 0 with no count check, and only that first entry is
				// used.
				var customerList = _hs_C66HDSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture));
				if (customerList != null)
				{
					_hsc66hd = customerList[0];
				}

				rptC66HD.FilePath = Application.StartupPath + ReportPath.C66HD;
				using (var preview = new PreviewForm(rptC66HD))
				{
					preview.WindowState = FormWindowState.Maximized;
					rptC66HD.GetReportParameter -= rptHoSo_C66HD_GetReportParameter;
					rptC66HD.GetReportParameter += rptHoSo_C66HD_GetReportParameter;
					rptC66HD.Prepare();
					if (_export)
					{
						ExportExtensions.ExportTo(rptC66HD, GetNameExport("hs_C66HD", idRef));
					}
					else preview.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		// rptC66HD parameter
		private void rptHoSo_C66HD_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			try
			{
				// Null fields print as a dashed blank so the form shows a fill-in line.
				// NgayGiayBao, GiayBaoDonVi and DonViDeNghi use underscores instead.
				e.Parameters["DonVi"].Value = _hsc66hd.DonVi ?? "---------------";
				e.Parameters["BoPhan"].Value = _hsc66hd.BoPhan ?? "---------------";
				e.Parameters["SoCongVan"].Value = _hsc66hd.SoCongVan ?? "---------------";
				e.Parameters["SoHDThu"].Value = _hsc66hd.SoHDThu ?? "---------------";
				e.Parameters["NgayHDThu"].Value = _hsc66hd.NgayHDThu ?? "---------------";
				e.Parameters["DonViAHDThu"].Value = _hsc66hd.DonViAHDThu ?? "---------------";
				e.Parameters["DonViBHDThu"].Value = _hsc66hd.DonViBHDThu ?? "---------------";
				e.Parameters["NgayDSHSSV"].Value = _hsc66hd.NgayDSHSSV ?? "---------------";
				e.Parameters["SoPhieuThu"].Value = _hsc66hd.SoPhieuThu ?? "---------------";
				e.Parameters["NgayPhieuThu"].Value = _hsc66hd.NgayPhieuThu ?? "---------------";
				e.Parameters["DonViPhieuThu"].Value = _hsc66hd.DonViPhieuThu ?? "---------------";
				e.Parameters["SoGiayBao"].Value = _hsc66hd.SoGiayBao ?? "---------------";
				e.Parameters["NgayGiayBao"].Value = _hsc66hd.NgayGiayBao ?? "________";
				e.Parameters["GiayBaoDonVi"].Value = _hsc66hd.GiayBaoDonVi ?? "________";
				e.Parameters["DonViDeNghi"].Value = _hsc66hd.DonViDeNghi ?? "________";
				e.Parameters["DonViDaiLy"].Value = _hsc66hd.DonViDaiLy ?? "---------------";
				e.Parameters["DiaChi"].Value = _hsc66hd.DiaChi ?? "---------------";
				e.Parameters["SoTaiKhoan"].Value = _hsc66hd.SoTaiKhoan ?? "---------------";
				e.Parameters["ChiNhanh"].Value = _hsc66hd.ChiNhanh ?? "---------------";
				e.Parameters["TongSoDaNop"].Value = _hsc66hd.TongSoDaNop ?? "---------------";
				e.Parameters["TongSoThuLao"].Value = _hsc66hd.TongSoThuLao ?? "---------------";
				// Thousands separators are removed before parsing, so "1,250,000" becomes 1250000,
				// which DocSo then writes out in words. If TongSoThuLao is null or cannot be
				// parsed, the dashed blank is printed instead.
				int thuLao;
				// Values outside the int range, such as "3,000,000,000", and values with a decimal
				// part, such as "1250000.50", fail TryParse. Both fall back to the dashed blank,
				// as does a null result from DocSo.
				e.Parameters["TongSoThuLaoVietCapChu"].Value = _hsc66hd.TongSoThuLao != null && int.TryParse(_hsc66hd.TongSoThuLao.Replace(",", string.Empty), out thuLao) ? ConvertMoney.DocSo(thuLao) ?? "---------------" : "---------------";
				// When the receipt parameters have no day, month or year, fixed literals are
				// printed in their place.
				e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "15";
				e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "12";
				e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "2016";
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		// in ho so c65B HD
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HoSo_C65bHD(int idRef)
		{
			try
			{
				// The same rule as the C66 form applies here: a null list keeps the previous
				// _hsC65B, and otherwise only the first entry is used.
				var customerList = _hs_C65BSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture));
				if (customerList != null)
				{
					_hsC65B = customerList[0];
				}

				rptC65bHD.FilePath = Application.StartupPath + ReportPath.C65BHD;
				using (var preview = new PreviewForm(rptC65bHD))
				{
					preview.WindowState = FormWindowState.Maximized;
					rptC65bHD.GetReportParameter -= rptHoSo_C65bHD_GetReportParameter;
					rptC65bHD.GetReportParameter += rptHoSo_C65bHD_GetReportParameter;
					rptC65bHD.Prepare();
					if (_export)
					{
						ExportExtensions.ExportTo(rptC65bHD, GetNameExport("hs_C65BHD", idRef));
					}
					else preview.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		// rptC65bHD parameter
		private void rptHoSo_C65bHD_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			try
			{
				// These six values come from the C65B record itself and print as a dashed blank
				// when null.
				e.Parameters["SoHoSo"].Value = _hsC65B.SoHoSo ?? "---------------";
				e.Parameters["KinhGui"].Value = _hsC65B.KinhGui ?? "---------------";
				e.Parameters["CongVanSo"].Value = _hsC65B.CongVanSo ?? "---------------";
				e.Parameters["Ngay"].Value = _hsC65B.Ngay ?? "---------------";
				e.Parameters["BenhVien"].Value = _hsC65B.BenhVien ?? "---------------";
				e.Parameters["SoLuong"].Value = _hsC65B.SoLuong ?? "---------------";

				// The template names the receipt day NgayN because Ngay is already used above for
				// the record's own field. Like the C66 form, it falls back to fixed day, month and
				// year literals.
				e.Parameters["NgayN"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "15";
				e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "12";
				e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "2016";
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		// in ho so 07_GDYT
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HoSo_07GDYT(int idRef)
		{
			try
			{
				// A null list leaves _hs_07GDYT unchanged, and otherwise the first entry is stored
				// for the 07GDYT parameter handler.
				var customerList = _hs_07GDYTSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture));
				if (customerList != null)
				{
					_hs_07GDYT = customerList[0];
				}

				// The template path is StartupPath joined with ReportPath.KH07GDYT, and the
				// handler is attached just before Prepare, as in the other forms.
				rpt07GDYT.FilePath = Application.StartupPath + ReportPath.KH07GDYT;
				using (var preview = new PreviewForm(rpt07GDYT))
				{
					preview.WindowState = FormWindowState.Maximized;
					rpt07GDYT.GetReportParameter -= rptHoSo_07GDYT_GetReportParameter;
					rpt07GDYT.GetReportParameter += rptHoSo_07GDYT_GetReportParameter;
					rpt07GDYT.Prepare();
					if (_export)
					{
						// The export file name is built from the "hs_07GDYT" prefix and the record
						// id by GetNameExport.
						ExportExtensions.ExportTo(rpt07GDYT, GetNameExport("hs_07GDYT", idRef));
					}
					else preview.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}
	}
}
