// The updater's pictures are not in the commit: FrmLoading's close-button image, logo and
// background are blank placeholders of the sizes the form shows them at.
using System.Drawing;

namespace vBHXHUpd.Properties
{
    internal static class Resources
    {
        internal static Bitmap CloseButtonImage() { return new Bitmap(26, 26); }
        internal static Bitmap LogoImage() { return new Bitmap(80, 46); }
        internal static Bitmap FormBackgroundImage() { return new Bitmap(378, 113); }
    }
}
