namespace vBHXH.Service
{
    /// <summary>Resource paths of the web API the unit-code migration calls.</summary>
    public static class BhxhApiPaths
    {
        public const string MaDonVi = "/api/donvi/madonvi";
        public const string UpdateMaDonVi = "/api/donvi/capnhatmadonvi";
    }
}
