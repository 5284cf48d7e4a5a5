/*
 * Extends hsg_09A_HSB_ms with two lists, one of hsg_09A_HSB_dt rows and one of hsg_09A_HSB_dt2
 * rows, plus a Tinh string. Both constructors leave the two lists empty and non-null, so callers
 * can add rows right away. The second constructor also copies a fixed set of fields from an
 * existing hsg_09A_HSB_ms.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
	public class HSG_09A_HSB : hsg_09A_HSB_ms
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<hsg_09A_HSB_dt> danhSachThanNhan;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<hsg_09A_HSB_dt2> danhSachThanNhanBoSung;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tinh;

		public List<hsg_09A_HSB_dt> DanhSachThanNhan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return danhSachThanNhan;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				danhSachThanNhan = value;
			}
		}

		public List<hsg_09A_HSB_dt2> DanhSachThanNhanBoSung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return danhSachThanNhanBoSung;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				danhSachThanNhanBoSung = value;
			}
		}

		public string Tinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tinh = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HSG_09A_HSB()
		{
			// Tinh is not set here and stays null until assigned.
			DanhSachThanNhan = new List<hsg_09A_HSB_dt>();
			DanhSachThanNhanBoSung = new List<hsg_09A_HSB_dt2>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HSG_09A_HSB(hsg_09A_HSB_ms ms)
		{
			CMT = ms.CMT;
			DiaChi = ms.DiaChi;
			DiaChi_NC = ms.DiaChi_NC;
			GioiTinh = ms.GioiTinh;
			HovaTen = ms.HovaTen;
			HovaTen_NC = ms.HovaTen_NC;
			LoaiNhanTroCap = ms.LoaiNhanTroCap;
			NgayCap = ms.NgayCap;
			NgayChet_NC = ms.NgayChet_NC;
			NgaySinh = ms.NgaySinh;
			NoiCap = ms.NoiCap;
			QuanHe = ms.QuanHe;
			SoDinhDanh = ms.SoDinhDanh;
			SoSoBHXH_NC = ms.SoSoBHXH_NC;
			CCNS = ms.CCNS;
			// The lists are new and empty, not taken from ms.
			DanhSachThanNhan = new List<hsg_09A_HSB_dt>();
			DanhSachThanNhanBoSung = new List<hsg_09A_HSB_dt2>();
		}
	}
}
