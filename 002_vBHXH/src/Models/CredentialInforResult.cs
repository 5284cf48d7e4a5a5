/*
 * Credential details that combine key and certificate data with authMode, scal and multisign
 * settings.
 */
namespace vBHXH.Models;

public class CredentialInforResult
{
	public string description { get; set; }

	public Key key { get; set; }

	public Cert cert { get; set; }

	public string authMode { get; set; }

	public string scal { get; set; }

	public int multisign { get; set; }

	/// <summary>
	/// credentialID is typed object, so values of any type fit here.
	/// </summary>
	public object credentialID { get; set; }
}
