/*
 * State-only class with virtual members; dates, months and counts are free strings, so nothing
 * here checks their format or order.
 */
namespace nhibernateCor.Domain
{
    public class hsg_02_DS
    {
        public virtual int Id { get; set; }

        public virtual string HovaTen { get; set; }

        public virtual string MaNV { get; set; }

        public virtual string CCNS { get; set; }

        public virtual string NgaySinh { get; set; }

        public virtual string SoSoBHXH { get; set; }

        public virtual string SoToRoi { get; set; }

        public virtual string TuThang { get; set; }

        public virtual string DenThang { get; set; }

        public virtual string GhiChu { get; set; }

        public virtual int? IdRef { get; set; }
		/// <summary>
		/// Non-nullable int, so an instance starts at 0 until assigned; nothing here keeps values
		/// unique or in sequence.
		/// </summary>
		public virtual int STT { get; set; }
    }
}
