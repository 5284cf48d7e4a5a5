/*
 * Holds an error value alongside a longer error_description text.
 */
namespace vBHXH.Models;

public class ErrorMsg
{
	public string error { get; set; }

	public string error_description { get; set; }
}
