/*
 * Plain data holder with no logic: each property is virtual, so a runtime proxy subclass can
 * override it, and counts, times and dates are kept as unparsed strings.
 */
namespace nhibernateCor.Domain
{
    public class hsg_01_BB
    {
        public virtual int Id { get; set; }

        public virtual string MaCQQL1 { get; set; }

        public virtual string MaCQQL2 { get; set; }

        public virtual string Congty { get; set; }

        public virtual string MaDonVi { get; set; }

        public virtual string TongSoGiao { get; set; }

        public virtual string SoBHXH { get; set; }

        public virtual string SoToBia { get; set; }

        public virtual string TongSoGiao_TT { get; set; }

        public virtual string SoBHXH_TT { get; set; }

        public virtual string SoToBia_TT { get; set; }

        public virtual string So_PGN { get; set; }

        public virtual string Ngay_PGN { get; set; }

        /// <summary>
        /// Non-nullable, so a new instance reads 0 until set, whereas IdRef in the other classes is
        /// int? and reads null.
        /// </summary>
        public virtual int IdRef { get; set; }
        public virtual string Gio { get; set; }
        /// <summary>
        /// Ngay, Gio and Ngay_PGN are strings, so no date or time format is checked here.
        /// </summary>
        public virtual string Ngay { get; set; }
		/// <summary>
		/// False once the row is deleted; deletes only clear it.
		/// </summary>
		public virtual bool Act { get; set; } = true;
    }
}
