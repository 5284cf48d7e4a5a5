namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Outcome codes of the web staff-data synchronisation (read with Newtonsoft and JavaScriptSerializer,
    /// which both accept the member name or its number). Only the codes the callers test; the numbers
    /// the server sends are not known, so these values are a guess.
    /// </summary>
    public enum SyncCode
    {
        Success = 0,
        Failed = 1,
        InvalidData = 2,
        Exception = 3,
    }

    /// <summary>Reply of the web synchronisation check and upload (FrmSynchronize, QLNS_HoSoNV).</summary>
    public class SyncResult
    {
        public SyncCode ResultCode { get; set; }
        public string Message { get; set; }
    }
}
