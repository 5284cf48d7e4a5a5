/*
 * Holds a smaller record that shares field names with bc_sdld_dt, such as MaCongTy, ThangTinhThue,
 * NamTinhThue, frmType and IdRef. All its members are public virtual auto-properties, and none of
 * them carries any logic.
 */
using System;

namespace nhibernateCor.Domain
{
	[Serializable]
	public class bc_sdld_ms
	{
		public virtual int ID { get; set; }
		public virtual string MaCongTy { get; set; }
		public virtual string ThangTinhThue { get; set; }
		public virtual string NamTinhThue { get; set; }
		public virtual string TenLan { get; set; }
		public virtual string SoLan { get; set; }
		public virtual string LanPhatSinh { get; set; }
		public virtual string NgayPhatSinh { get; set; }
		public virtual string NgayKy { get; set; }
		public virtual string MaDonVi { get; set; }
		public virtual string frmType { get; set; }
		public virtual int IdRef { get; set; }
	}
}
