using System;

namespace vBHXH.Utils
{
    /// <summary>Writes an exception to the program's log file (through log2File).</summary>
    public static class LoggerTool
    {
        public static void LogToFile(Exception ex)
        {
            log2File.WriteLog(ex);
        }
    }
}
