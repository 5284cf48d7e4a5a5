/*
 * Key details, made up of a status, an algo string array and an integer len.
 */
namespace vBHXH.Models;

public class Key
{
	public string status { get; set; }

	public string[] algo { get; set; }

	public int len { get; set; }
}
