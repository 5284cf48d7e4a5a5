/*
 * Carries a company id, a user id, a credential id and an isUsingCloudCa flag.
 */
namespace vBHXH.Models;

public class UpdateStutusCloudCaRequest
{
	public string idCompany { get; set; }

	public bool isUsingCloudCa { get; set; }

	public string credentialID { get; set; }

	public string userID { get; set; }
}
