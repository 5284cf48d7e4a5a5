namespace nhibernateCor.Domain
{
    /// <summary>
    /// Detail row; members stay virtual for NHibernate proxies.
    /// </summary>
    public class hsg_02A_dt
    {
        public virtual int Id { get; set; }

        public virtual string HovaTen { get; set; }

        public virtual string MaNV { get; set; }

        public virtual string SoSoBHXH { get; set; }

        public virtual string LyDo { get; set; }

        /// <summary>
        /// Nullable, so a row may exist without any IdRef link.
        /// </summary>
        public virtual int? IdRef { get; set; }

        public virtual string GhiChu { get; set; }
		/// <summary>
		/// False once the row is deleted; deletes only clear it.
		/// </summary>
		public virtual bool Act { get; set; } = true;
    }
}
