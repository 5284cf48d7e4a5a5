/*
 * Signing outcome, made up of a code, an error message and a list of FileResult entries.
 */
using System.Collections.Generic;

namespace vBHXH.Models;

public class SignFileResult
{
	public string code { get; set; }

	public string errorMessage { get; set; }

	public List<FileResult> result { get; set; }
}
