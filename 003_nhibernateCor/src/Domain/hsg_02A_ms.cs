/*
 * State-only class whose members are all virtual so a proxy subclass can override them; unlike the
 * classes with Act, it has no flag defaulting to true.
 */
namespace nhibernateCor.Domain
{
    public class hsg_02A_ms
    {
        public virtual int Id { get; set; }

        public virtual string TenDonVi { get; set; }

        public virtual string MaDonVi { get; set; }

        public virtual string DiaChi { get; set; }

        /// <summary>
        /// Nullable, so an unset value reads null rather than 0.
        /// </summary>
        public virtual int? IdRef { get; set; }
        public virtual string NgayLap { get; set; }

        public virtual string DonVi { get; set; }

        public virtual string MaCCQL { get; set; }

        public virtual string MaSoBuu { get; set; }

        public virtual string So { get; set; }
        public virtual string TongSoSo { get; set; }
    }
}
