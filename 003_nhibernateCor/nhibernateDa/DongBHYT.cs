namespace nhibernateHlp
{
    /// <summary>
    /// Keys of the fields sent with a health-insurance payment file.
    /// </summary>
    public enum DongBHYT
    {
        tenfile,
        uuid
    }
}
