namespace vBHXH.Utils
{
    /// <summary>The cloud services a backup can be kept in.</summary>
    public enum TypeCloud
    {
        DropBox
    }
}
