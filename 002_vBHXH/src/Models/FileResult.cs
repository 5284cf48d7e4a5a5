/*
 * One file entry, made up of a key, a document name and the raw bytes.
 */
namespace vBHXH.Models;

public class FileResult
{
	public string key { get; set; }

	public string document_name { get; set; }

	public byte[] bytefile { get; set; }
}
