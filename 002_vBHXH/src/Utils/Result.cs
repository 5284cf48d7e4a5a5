namespace vBHXH.Utils
{
    /// <summary>One shared value of type T, such as the running number of exported members.</summary>
    public sealed class Result<T>
    {
        public static readonly Result<T> Instance = new Result<T>();

        public T Value { get; set; }
    }
}
