/*
 * Plain data classes with public get/set properties and no logic. Some hold request fields, such
 * as the client_id and client_secret login fields. Others hold result fields, such as the access
 * token, status flags and credential IDs. Any validation or conversion happens in the code that
 * fills or reads them.
 */
using System;

namespace vBHXH.Models
{
    public class DongBoHGDRequest
    {
        public string hoTen { get; set; }
        public string ngaySinh { get; set; }
        public string loaiNgaySinh { get; set; }
        public string gioiTinh { get; set; }
        public string maTinh { get; set; }
        public string maHuyen { get; set; }
        public string maXa { get; set; }
        /// <summary>
        /// A bool that is never assigned reads as false, so an unset isKs cannot be told apart from
        /// an explicit false.
        /// </summary>
        public bool isKs { get; set; }
    }

    public class traCuuNghiViecHuongBHXH_SeriVaMasoRequest
    {
        public string seri { get; set; }
        public string maBHXH { get; set; }
    }

    public class traCuuNghiViecHuongBHXH_MasoRequest
    {
        public string maBHXH { get; set; }
        public string tuNgay { get; set; }
        public string denNgay { get; set; }
    }

    public class CloudCALoginRequest
    {
        public string client_id { get; set; }
        public string client_secret { get; set; }
        public string profile_id { get; set; }
        public string user_id { get; set; }
    }

    public class CloudCALoginResult
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
    }

    public class StatusSignResult
    {
        public string code { get; set; }
        public string errorMessage { get; set; }
        /// <summary>
        /// The result array is null until assigned, so callers should check it before indexing or
        /// looping.
        /// </summary>
        public StatusResult[] result { get; set; }
    }

    public class StatusResult
    {
        public string cloudCAServerAdress { get; set; }
        public bool isApply { get; set; }
        public string key { get; set; }
    }

    public class SynchronizeResult
    {
        public string id { get; set; }
        public string orgId { get; set; }
        public string orgName { get; set; }
        public string taxCode { get; set; }
        public string unitCode { get; set; }
        public string budgetCode { get; set; }
        public string updater { get; set; }
        public bool isSynchronized { get; set; }
        /// <summary>
        /// These DateTime values are nullable, so a missing time reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? createTime { get; set; }
        public DateTime? updateTime { get; set; }
        public int appSize { get; set; }
        public bool isUsingCloudCa { get; set; }
        public string credentialId { get; set; }
        public string userId { get; set; }

    }

    /// <summary>
    /// Has the same code/errorMessage/result shape as StatusSignResult, except that result is a
    /// single CredentialListResult instead of an array.
    /// </summary>
    public class CredentialListRequest
    {
        public string code { get; set; }
        public string errorMessage { get; set; }
        public CredentialListResult result { get; set; }
    }

    public class CredentialListResult
    {
        /// <summary>
        /// Null until assigned, like the other array properties here.
        /// </summary>
        public string[] credentialIDs { get; set; }
    }
}
