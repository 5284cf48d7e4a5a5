namespace nhibernateCor.Domain
{
    public class hsg_01A_DSNS_dt
    {
        public virtual int Id { get; set; }
        /// <summary>
        /// Nullable, so a row may exist with no IdRef value set.
        /// </summary>
        public virtual int? IdRef { get; set; }
        public virtual string HovaTen { get; set; }
        public virtual string MaNV { get; set; }
        public virtual string SoSoBHXH { get; set; }
        public virtual string GhiChu { get; set; }
		/// <summary>
		/// False once the row is deleted; deletes only clear it.
		/// </summary>
		public virtual bool Act { get; set; } = true;
    }
}
