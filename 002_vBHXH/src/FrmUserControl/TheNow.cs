using System;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The current time as text, as a delivery slip stores it.
    /// </summary>
    public static class TheNow
    {
        public static string Now
        {
            get { return DateTime.Now.ToString(); }
        }
    }
}
