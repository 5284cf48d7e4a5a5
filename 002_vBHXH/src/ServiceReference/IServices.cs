namespace vBHXH.ServiceReference
{
    /// <summary>
    /// The gateway's WCF contract (BHXH/IVAN gateway and cloud backup list): one operation,
    /// Process, whose serviceId / functionCode / inputParams say what is asked; the reply is
    /// text and outputVal may carry more values back. ServicesClient is its client; the
    /// endpoint is the &lt;client&gt; entry of app.config whose contract is
    /// "ServiceReference.IServices", or the binding and address FormMainXp builds.
    /// </summary>
    [System.ServiceModel.ServiceContract(ConfigurationName = "ServiceReference.IServices")]
    public interface IServices
    {
        [System.ServiceModel.OperationContract]
        string Process(string token, string userId, string password, string serviceId, string functionCode, string inputParams, byte[] fileAttachment, ref object[] outputVal);
    }
}
