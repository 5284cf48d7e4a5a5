/*
 * Wraps a credential lookup outcome in a code, an error message and a CredentialInforResult.
 */
namespace vBHXH.Models;

public class CredentialInforRequest
{
	public string code { get; set; }

	public string errorMessage { get; set; }

	public CredentialInforResult result { get; set; }
}
