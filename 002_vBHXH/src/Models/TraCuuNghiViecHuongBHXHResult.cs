namespace vBHXH.Models
{
    // Payload of TraCuuNghiViecHuongBHXHResponse.
    public class TraCuuNghiViecHuongBHXHResult
    {
    }
}
