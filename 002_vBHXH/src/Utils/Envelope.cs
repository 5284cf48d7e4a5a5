/*
 * Holds a Content object alongside a string value named CKyDTu.
 */
namespace vBHXH.Utils
{
    public class Envelope
    {
        public Content Content
        {
            get; set;
        }
        public string CKyDTu
        {
            get; set;
        }
    }
}
