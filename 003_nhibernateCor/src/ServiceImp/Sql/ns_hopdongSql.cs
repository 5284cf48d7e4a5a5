/*
 * HQL for ns_hopdong: reads of every row or of one row by :ID, and bulk deletes of one row by :ID
 * or of the whole table.
 */
namespace nhibernateCor.ServiceImp.Sql
{
    /// <summary>HQL of ns_hopdongService.</summary>
    internal static class ns_hopdongSql
    {
        public const string Ins_Get_All_ns_hopdong = "from ns_hopdong";
        public const string Ins_Get_ByID_ns_hopdong = "from ns_hopdong where ID = :ID";
        public const string Ins_Delete_By_ID_ns_hopdong = "delete from ns_hopdong where ID = :ID";
        public const string Ins_Delete_All_ns_hopdong = "delete from ns_hopdong";
    }
}
