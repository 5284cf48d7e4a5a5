/*
 * Record with an Id, three strings and two ints; IdRef here is a non-nullable int, so it is 0
 * until set.
 */
namespace nhibernateCor.Domain
{
    public class hsg_01A_DSNS_ms
    {
        public virtual int Id { get; set; }
        public virtual string TenDonVi { get; set; }
        public virtual string MaDonVi { get; set; }
        public virtual string DiaChi { get; set; }
        public virtual int TongSoSo { get; set; }
        public virtual int IdRef { get; set; }
    }
}
