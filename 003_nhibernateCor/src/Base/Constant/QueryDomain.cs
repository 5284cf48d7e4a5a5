namespace nhibernateCor.Base.Constant
{
    /// <summary>Native SQL of the domain services.</summary>
    internal static class QueryDomain
    {
        /// <summary>Name of the hospital ma_bv of province ma_tinh.</summary>
        public const string getNameTinhBenhvien = "select ten_bv from dm_benhvien where ma_tinh = :ma_tinh and ma_bv = :ma_bv";
    }
}
