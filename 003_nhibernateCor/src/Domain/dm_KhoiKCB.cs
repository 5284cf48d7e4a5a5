/*
 * Plain data record with an integer ID and seven string properties, all virtual so that a subclass
 * can override any of them.
 */
namespace nhibernateCor.Domain
{
    public class dm_KhoiKCB
    {
        public virtual int ID { get; set; }
        public virtual string Ma_KhoiKCB { get; set; }
        public virtual string Ten_KhoiKCB { get; set; }
        public virtual string Nhom { get; set; }
        public virtual string Ma_DTKCB { get; set; }
        public virtual string Ten_DTKCB { get; set; }
        public virtual string MaNhomKCB { get; set; }
        public virtual string TenNhomKCB { get; set; }

    }
}
