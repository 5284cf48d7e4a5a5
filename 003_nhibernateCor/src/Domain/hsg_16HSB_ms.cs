/*
 * Plain data class of virtual automatic properties with no logic; every value other than Id and
 * IdRef is a string, so no date, time or number format is checked.
 */
using nhibernateHlp;

namespace nhibernateCor.Domain
{
    public class hsg_16HSB_ms
    {
        public virtual int Id { get; set; }
        public virtual string Phut { get; set; }
        public virtual string Gio { get; set; }
        public virtual string NgayLap { get; set; }
        public virtual string HoTen_NC { get; set; }
        public virtual string DiaChi { get; set; }
        public virtual string SoSoBHXH_NC { get; set; }
        public virtual string NgayChet { get; set; }
        public virtual string HovaTen_UQ { get; set; }
        public virtual string CMT_UQ { get; set; }
        /// <summary>
        /// Being int?, unlike Id, this can stay null when unset.
        /// </summary>
        public virtual int? IdRef { get; set; }
    }
}
