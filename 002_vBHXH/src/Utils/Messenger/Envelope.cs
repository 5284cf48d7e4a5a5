/*
 * Wraps a single Content value in a mutable holder; it stays null until assigned.
 */
using nhibernateCor.Domain;

namespace vBHXH.Utils.Messenger
{
    public class Envelope
    {
        private Content _content = null;

        public Content Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}
