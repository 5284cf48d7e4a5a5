/*
 * Certificate details held inside a credential result, with every field stored as a string.
 */
namespace vBHXH.Models;

public class Cert
{
	public string status { get; set; }

	public string[] certificates { get; set; }

	public string issuerDN { get; set; }

	public string serialNumber { get; set; }

	public string subjectDN { get; set; }

	/// <summary>
	/// Both validity dates are plain strings, so they are not parsed or checked here.
	/// </summary>
	public string validFrom { get; set; }

	public string validTo { get; set; }
}
