
/*
 * Carries the outcome of normalizing one unit code: a status, the old and new code, and a message,
 * all fixed when it is built.
 */
namespace vBHXH.Service
{
    /// <summary>
    /// Kết quả chuẩn hóa mã đơn vị
    /// </summary>
    public sealed class MaDonViMigrationResult
    {
        public MaDonViMigrationStatus Status { get; private set; }
        public string OldCode { get; private set; }
        public string NewCode { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// Internal, so only this assembly creates results; arguments are stored unchecked, and
        /// null passes through.
        /// </summary>
        internal MaDonViMigrationResult(MaDonViMigrationStatus status, string oldCode, string newCode, string message)
        {
            Status = status;
            OldCode = oldCode;
            NewCode = newCode;
            Message = message;
        }
    }
}
