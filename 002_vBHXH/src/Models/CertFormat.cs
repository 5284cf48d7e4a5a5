/*
 * Flat certificate record that pairs an integer Stt with string fields for status, serial number,
 * name, email, validity, credential, organisation and tax code.
 */
namespace vBHXH.Models;

public class CertFormat
{
	public int Stt { get; set; }

	public string status { get; set; }

	public string serialNumber { get; set; }

	public string name { get; set; }

	public string email { get; set; }

	public string validFrom { get; set; }

	public string validTo { get; set; }

	public string cerdentialID { get; set; }

	public string certOrg { get; set; }

	public string taxCode { get; set; }
}
