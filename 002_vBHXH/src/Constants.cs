namespace vBHXH
{
    /// <summary>Column (property) names that the staff-record combos bind to.</summary>
    public static class Constants
    {
        /// <summary>Code of a province, district or commune (dm_tinh, dm_huyen, dm_xa).</summary>
        public const string COL_XML_DONVI_ID = "donvi_id";
        public const string COL_XML_TEN = "ten";
        /// <summary>Code and name of a hospital (dm_benhvien): the code the record keeps and the form checks.</summary>
        public const string COL_XML_ID = "maBV";
        public const string COL_DB_TEN_BENH_VIEN = "ten_benhvien";
    }
}
