/*
 * Writes diagnostic text to three places: the Windows event log, plain text files under a per-day
 * folder beside the executable, and a log4net logger named after the calling type. The two file
 * writers build the day folder from the executable's directory and today's date. Among the files
 * whose name starts with the log type, they pick the one with the highest number in its second
 * dot-separated part, and move to a file numbered one higher once the chosen file passes 5 MB.
 * Each write opens, flushes and closes its own listener, so no file handle lives between calls.
 * The only shared state is the static logger field, which every WriteLog call reassigns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using log4net;

namespace vBHXH.Utils
{
    public static class log2File
    {
        /// <summary>
        /// Replaced by each WriteLog call just before it is used, so its value between calls
        /// carries no meaning.
        /// </summary>
        private static ILog log;

        /// <summary>
        /// The enum name decides which files belong to a type. It is compared in upper case with
        /// the text before the first dot of each file name in the day folder.
        /// </summary>
        public enum LogFileType
        {
            TRACE,

            MESSAGE,

            EXCEPTION
        }

        /// <summary>
        /// Writes one Error entry with event id 100 under a fixed source. The entry holds the
        /// exception's message, source, stack trace, target site and inner exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(Exception ex)
        {
            EventLog t0 = new EventLog
            {
                Source = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064264)
            };
            t0.WriteEntry(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace + ex.TargetSite + ex.InnerException, EventLogEntryType.Error, 100);
            t0.Close();
        }
        /// <summary>
        /// Appends one timestamped exception record to today's current EXCEPTION file, creating the
        /// folder or a new numbered file as needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogExceptionToFile(Exception ex)
        {
            // The first command-line argument is the program's own path, so logs go beside the
            // executable whatever the working directory is.
            string t0 = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            // The day folder is the root plus a fixed part plus today's date in a fixed format, so
            // each calendar day gets its own folder and its own file numbering.
            string t1 = t0 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955252)
                + DateTime.Today.ToString(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956716)
            );
            string t2;
            // A folder created just now cannot hold an earlier file, so the default first
            // exception file name is used directly.
            if (!Directory.Exists(t1))
            {
                Directory.CreateDirectory(t1);
                t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064298);
            }
            else
            {
                // Only files matching the fixed search pattern are looked at. If none match, the
                // default first file name is used, as for a new folder.
                string[] rawLogFiles = Directory.GetFiles(t1, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064334));

                // Gia dinh không có file log trong trang nay
                if (rawLogFiles.Length == 0)
                {
                    t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064298);
                }
                else
                {
                    // Lay file có so do lon nhat
                    List<string> logFiles = ((from path in rawLogFiles select new {
                            fPath = path, file = new FileInfo(path)
                        }
                        into f
                        select new { f, parts = f.file.Name.Split('.') }
                    ).Where(t => t.parts[0].ToUpper() == LogFileType.EXCEPTION.ToString()).Select(t => t.f.fPath)).ToList();
                    // Every name that passes the filter must have a numeric second part, or the
                    // index or Convert.ToInt32 throws and nothing is written. Because of >=, a tie
                    // goes to the later file. For example, with EXCEPTION.1.x and EXCEPTION.3.x,
                    // maxF ends at 3 and the second file is chosen.
                    int maxF = int.MinValue;
                    string beginFile = "";
                    if (logFiles.Count > 0)
                    {
                        foreach (string file in logFiles)
                        {
                            FileInfo fIf = new FileInfo(file);
                            string[] parts = fIf.Name.Split('.');
                            if (Convert.ToInt32(parts[1]) >= maxF)
                            {
                                maxF = Convert.ToInt32(parts[1]);
                                beginFile = file;
                            }

                        }
                        t2 = beginFile;
                    }
                    else
                    {
                        t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064298);
                    }

                    if (File.Exists(t2))
                    {
                        var t3 = new FileInfo(t2);
                        // Dividing the length by 1024 twice gives megabytes. For example,
                        // 5,300,000 bytes is about 5.05 MB, so that file is left alone and the
                        // record goes to a new name numbered maxF + 1.
                        if ((t3.Length/1024.0f/1024.0f) > 5)
                        {
                            maxF++;
                            t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955252) + LogFileType.EXCEPTION.ToString()
                                 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1031864) + maxF
                                 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064348);
                        }
                    }
                }
            }
            // The target site and the inner exception are each preceded by the same fixed label,
            // on their own lines after the stack trace.
            string t4 = ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace + Environment.NewLine + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064360)
                        + ex.TargetSite + Environment.NewLine + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064360) + ex.InnerException;
            t4 = DateTime.Now.ToString(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064374)) + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) + t4;
            // The listener is closed right after flushing, so the file is not held open and the
            // next call may choose a different file.
            var t5 = new TextWriterTraceListener(t2);
            t5.WriteLine(t4);
            t5.Flush();
            t5.Close();
        }

        /// <summary>
        /// Chooses the file the same way as LogExceptionToFile, but for any LogFileType. Each type
        /// has its own default first-file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogToFile(LogFileType logType, string logMessage)
        {
            string t0 = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            string t1 = t0 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955252)
                + DateTime.Today.ToString(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956716)
            );
            string t2;
            if (!Directory.Exists(t1))
            {
                Directory.CreateDirectory(t1);
                // Any value outside the three named types falls back to the TRACE file name.
                switch (logType)
                {
                    case LogFileType.TRACE:
                        t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064394);
                        break;
                    case LogFileType.MESSAGE:
                        t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064422);
                        break;
                    case LogFileType.EXCEPTION:
                        t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064298);
                        break;
                    default:
                        t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064394);
                        break;
                }
            }
            else
            {
                string[] rawLogFiles = Directory.GetFiles(t1, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064334));

                // Gia dinh không có file log trong trang nay
                if (rawLogFiles.Length == 0)
                {
                    switch (logType)
                    {
                        case LogFileType.TRACE:
                            t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064394);
                            break;
                        case LogFileType.MESSAGE:
                            t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064422);
                            break;
                        case LogFileType.EXCEPTION:
                            t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064298);
                            break;
                        default:
                            t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064394);
                            break;
                    }
                }
                else
                {
                    // Lay file có so do lon nhat
                    List<string> logFiles = ((from path in rawLogFiles select new {
                            fPath = path, file = new FileInfo(path)
                        }
                    into f
                        select new { f, parts = f.file.Name.Split('.') }
                    ).Where(t => t.parts[0].ToUpper() == logType.ToString().ToUpper()).Select(t => t.f.fPath)).ToList();
                    // A smaller number is skipped, so an equal number still replaces the choice,
                    // just like the >= test in the exception variant.
                    int maxF = int.MinValue;
                    string beginFile = "";
                    if (logFiles.Count > 0)
                    {
                        foreach (string file in logFiles)
                        {
                            FileInfo fIf = new FileInfo(file);
                            string[] parts = fIf.Name.Split('.');
                            if (Convert.ToInt32(parts[1]) < maxF)
                            {
                                continue;
                            }
                            maxF = Convert.ToInt32(parts[1]);
                            beginFile = file;
                        }
                        t2 = beginFile;
                    }
                    else
                    {
                        // When the folder has files but none of this type, the name is built from
                        // the type name and a fixed suffix rather than from the default names used
                        // for an empty folder.
                        t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955252) + logType.ToString().ToUpper()
                            + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064454);
                    }
                    if (File.Exists(t2))
                    {
                        var t3 = new FileInfo(t2);
                        if ((t3.Length/1024.0f/1024.0f) > 5)
                        {
                            maxF++;
                            t2 = t1 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955252) + logType.ToString().ToUpper()
                                 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1031864) + maxF
                                 + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064348);
                        }
                    }
                }
            }
            // Each line starts with the current time in a fixed format, followed by a fixed
            // separator.
            logMessage = DateTime.Now.ToString(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064374))
                         + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) + logMessage;
            var t4 = new TextWriterTraceListener(t2);
            t4.WriteLine(logMessage);
            t4.Flush();
            t4.Close();
        }

        /// <summary>
        /// Frame 1 is the method that called WriteLog. NoInlining stops WriteLog from being folded
        /// into that caller, which would shift the frame. The caller's declaring type names the
        /// logger, and its method name goes into the formatted Error message. Any failure is
        /// swallowed, so this overload never throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLog(this string msg, Exception ex = null)
        {
            try
            {
                var st = new StackFrame(1);
                var t0 = st.GetMethod();
                var t1 = t0.DeclaringType;
                string t2 = t0.Name;

                log = LogManager.GetLogger(t0.DeclaringType);

                string t3 = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064470), t2, msg);
                log.Error(t3, ex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same lookup and Error call as the string overload, but with no try/catch, so a failure
        /// reaches the caller. A null msg formats as empty text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLog(this Exception ex, string msg = null)
        {
            var st = new StackFrame(1);
            var t0 = st.GetMethod();
            var t1 = t0.DeclaringType;
            string t2 = t0.Name;

            log = LogManager.GetLogger(t0.DeclaringType);

            string t3 = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064470), t2, msg);
            log.Error(t3, ex);
        }
    }
}
