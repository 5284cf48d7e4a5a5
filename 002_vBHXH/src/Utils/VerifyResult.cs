namespace vBHXH.Utils
{
    /// <summary>What the registration screens and VerifyCert note about a signing certificate: its subject (with serial) and its validity text.</summary>
    public class VerifyResult
    {
        public string CertName { get; set; }
        public string CertExprire { get; set; }
    }
}
