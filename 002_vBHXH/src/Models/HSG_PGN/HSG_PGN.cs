/*
 * Wraps one CommonDVi as Content, created in the constructor so it starts non-null.
 */
using vBHXH.Utils;

namespace vBHXH.Models.HSG_PGN
{
    public class HSG_PGN
    {
        public CommonDVi Content { get; set; }
        public HSG_PGN()
        {
            Content = new CommonDVi();
        }
    }
}
