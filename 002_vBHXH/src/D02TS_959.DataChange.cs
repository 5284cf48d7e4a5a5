namespace vBHXH
{
    public partial class D02TS_959
    {
        // The screens that host D02-TS handle its changes as D02TS_959.DataChangeEventArgs; the
        // field mapping is D02TS_959_Moi's.
        public class DataChangeEventArgs : D02TS_959_Moi.DataChangeEventArgs
        {
        }
    }
}
