/*
 * HQL strings with named parameters. The read queries bind :ID or :manv, and the delete strings
 * are bulk HQL deletes; the last of them has no where clause and removes every row.
 */
namespace nhibernateCor.ServiceImp.Sql
{
    /// <summary>HQL of ns_ds_nghithaisanService.</summary>
    internal static class ns_ds_nghithaisanSql
    {
        public const string Ins_Get_All_ns_ds_nghithaisan = "from ns_ds_nghithaisan";
        public const string Ins_Get_ByID_ns_ds_nghithaisan = "from ns_ds_nghithaisan where ID = :ID";
        /// <summary>
        /// ByIDNhanVien filters on the MaNhanVien property, while ByMaNhanVien below filters on
        /// MaNV.
        /// </summary>
        public const string Ins_Get_ByIDNhanVien_ns_ds_nghithaisan = "from ns_ds_nghithaisan where MaNhanVien = :ID";
        public const string Ins_Get_ByMaNhanVien_ns_ds_nghithaisan = "from ns_ds_nghithaisan where MaNV = :manv";
        public const string Ins_Delete_ns_ds_nghithaisan = "delete from ns_ds_nghithaisan where ID = :ID";
        public const string Delete_All_ns_ds_nghithaisan = "delete from ns_ds_nghithaisan";
    }
}
