/*
 * Carries an API reply as three strings: a code, an error message and the result.
 */
namespace vBHXH.Models
{
    public class resultAPI
    {
        public string code { get; set; }

        public string errorMessage { get; set; }

        public string result { get; set; }
    }
}
