/*
 * Plain data class of virtual automatic properties with no logic and no serialization attributes,
 * so a runtime subclass can override every member.
 */
using nhibernateHlp;

namespace nhibernateCor.Domain
{
    public class hsg_16HSB_dt
    {
        public virtual int Id { get; set; }
        public virtual string HovaTen_NT { get; set; }
        public virtual string GioiTinh_NT { get; set; }
        public virtual string NgaySinh_NT { get; set; }
        public virtual string CCNS { get; set; }
        public virtual string HovaTen_NDD { get; set; }
        public virtual string MoiQuanHe { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads 0.
        /// </summary>
        public virtual int IdRef { get; set; }
        public virtual string MaGiaDinh { get; set; }
    }
}
