namespace vBHXH.Base
{
    public static partial class CaseClass
    {
    }
}
