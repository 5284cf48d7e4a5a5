/*
 * Three plain data classes holding only string properties; each can be built empty and filled
 * through setters, or filled at once by a three-argument constructor that assigns its arguments in
 * order.
 */
namespace TestConnect
{
    public class Huyen
    {
        public Huyen() { }
        public Huyen(string vl1, string vl2, string vl3)
        {
            Id = vl1;
            Ten = vl2;
            TinhId = vl3;
        }
        public string Id { get; set; }
        public string Ten { get; set; }
        public string TinhId { get; set; }
    }
    public class Nghe
    {
        public Nghe() { }
        public Nghe(string vl1, string vl2, string vl3)
        {
            Id = vl1;
            Ten = vl2;
            NganhId = vl3;
        }
        public string Id { get; set; }
        public string Ten { get; set; }
        public string NganhId { get; set; }
    }
    public class BenhVien
    {
        public BenhVien() { }
        /// <summary>
        /// Unlike the other two constructors, the first argument goes to TinhId rather than an
        /// identifier, so callers must pass TinhId, Ma, Ten in that order.
        /// </summary>
        public BenhVien(string vl1, string vl2, string vl3)
        {
            TinhId = vl1;
            Ma = vl2;
            Ten = vl3;
        }
        public string TinhId { get; set; }
        public string Ma { get; set; }
        public string Ten { get; set; }
    }
}
