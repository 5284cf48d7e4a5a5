namespace vBHXH.Models
{
    /// <summary>A file sent to the cloud signing server and, once signed, the server's result for it.</summary>
    public class SignCloudData
    {
        public string PathFile { get; set; }
        public FileResult result { get; set; }
    }

    /// <summary>A record file signed before it is sent; ResultKy is the signing server's result.</summary>
    public class SendCloudData
    {
        public string PathFile { get; set; }
        public FileResult ResultKy { get; set; }
    }
}
