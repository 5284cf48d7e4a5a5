/*
 * Writes diagnostic text either to the Windows event log or to numbered text files in a per-day
 * folder beside the executable. The two file methods share one scheme: locate today's folder, pick
 * the highest-numbered file for the log type, move to the next number once that file passes 5 MB,
 * then write one timestamped line. LogExceptionToFile and LogToFile with EXCEPTION resolve to the
 * same file names, so their output lands in one sequence. No state is kept between calls, and
 * every call rescans the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace vBHXHUpd
{
    public class log2File
    {
        /// <summary>
        /// The member names double as file name prefixes, so MESSAGE yields MESSAGE.txt,
        /// MESSAGE.1.txt and so on.
        /// </summary>
        public enum LogFileType { TRACE, MESSAGE, EXCEPTION }
        public log2File()
        {
        }
        /// <summary>
        /// Writes the exception under source vBHXHUpd with event ID 100; stack trace, target site
        /// and inner exception are joined with no separators between them.
        /// </summary>
        public static void Log(Exception ex)
        {
            EventLog myLog = new EventLog();
            myLog.Source = "vBHXHUpd";
            myLog.WriteEntry(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine +
                ex.StackTrace + ex.TargetSite + ex.InnerException, EventLogEntryType.Error, 100);
            myLog.Close();
        }
        public static void LogExceptionToFile(Exception ex)
        {
            // The folder of the first command-line argument anchors the logs, and a subfolder
            // named by today's date in yyyy_MM_dd form holds each day's files.
            string appPath = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            string logPath = appPath + "\\" + DateTime.Today.ToString("yyyy_MM_dd");
            string logMessage = "";
            string logfile;

            // Stays empty when the folder was just created, which sends control straight to the
            // unnumbered name.
            string[] logFiles = new string[0];
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }
            else
            {
                logFiles = Directory.GetFiles(logPath, "EXCEPTION*.txt");
            }

            if (logFiles.Length == 0)
            {
                logfile = logPath + "\\EXCEPTION.txt";
            }
            else
            {
                // The wildcard can also match names like EXCEPTIONS.txt, so only names whose text
                // before the first dot is EXCEPTION in any case are kept; such names always have a
                // second part, since the pattern ends in .txt.
                var q = from k in logFiles
                        let file = new FileInfo(k)
                        let parts = file.Name.Split('.')
                        where parts[0].ToUpper() == LogFileType.EXCEPTION.ToString()
                        select new { fPath = k, parts };
                List<string> files = (from k in q select k.fPath).ToList();
                // Starting at int.MinValue lets any parsed number, including 0, win the first
                // comparison.
                int maxbackup = int.MinValue;
                string lastFile = "";
                if (files.Count > 0)
                {
                    foreach (string k in files)
                    {
                        FileInfo fi = new FileInfo(k);
                        string[] fileNameParts = fi.Name.Split('.');
                        int backup;
                        // The unnumbered EXCEPTION.txt splits into EXCEPTION and txt, so it counts
                        // as number 0, while EXCEPTION.3.txt counts as 3; with >= a later file
                        // with an equal number replaces an earlier one.
                        if (!int.TryParse(fileNameParts[1], out backup))
                            backup = 0;
                        if (backup >= maxbackup)
                        {
                            maxbackup = backup;
                            lastFile = k;
                        }
                    }
                    logfile = lastFile;
                }
                else
                {
                    logfile = logPath + "\\EXCEPTION.txt";
                }

                if (File.Exists(logfile))
                {
                    FileInfo fiBk = new FileInfo(logfile);
                    // Length is turned into megabytes as a float: if EXCEPTION.txt holds 6 MB,
                    // maxbackup 0 becomes 1 and the line goes to EXCEPTION.1.txt, which later
                    // calls pick as the highest until it too passes 5 MB.
                    if (fiBk.Length / 1024f / 1024f > 5f)
                    {
                        maxbackup++;
                        logfile = logPath + "\\" + LogFileType.EXCEPTION + "." + maxbackup + ".txt";
                    }
                }
            }

            // Unlike Log, each exception part gets its own line, and the timestamp with
            // milliseconds is then put in front, separated by a tab.
            logMessage = ex.Message + Environment.NewLine + ex.Source + Environment.NewLine +
                    ex.StackTrace + Environment.NewLine + ex.TargetSite + Environment.NewLine + ex.InnerException;
            logMessage = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff") + "\t" + logMessage;

            // A listener is opened per call and closed after the flush, so the file is not held
            // open between calls.
            TextWriterTraceListener dfLog = new TextWriterTraceListener(logfile);
            dfLog.WriteLine(logMessage);
            dfLog.Flush();
            dfLog.Close();
        }
        /// <summary>
        /// Same folder and numbering scheme as LogExceptionToFile, but the prefix comes from
        /// logType and the caller's text is written as given.
        /// </summary>
        public static void LogToFile(LogFileType logType, string logMessage)
        {
            string appPath = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            string logPath = appPath + "\\" + DateTime.Today.ToString("yyyy_MM_dd");
            string logfile;

            string[] logFiles = new string[0];
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }
            else
            {
                // This scans for files whose names start with the requested type, so each type
                // is numbered from its own files in today's folder.
                logFiles = Directory.GetFiles(logPath, logType.ToString().ToUpper() + "*.txt");
            }

            if (logFiles.Length == 0)
            {
                switch (logType)
                {
                    case LogFileType.TRACE:
                        logfile = logPath + "\\TRACE.txt";
                        break;
                    case LogFileType.EXCEPTION:
                        logfile = logPath + "\\EXCEPTION.txt";
                        break;
                    case LogFileType.MESSAGE:
                        logfile = logPath + "\\MESSAGE.txt";
                        break;
                    // Only reached for a logType value outside the three named members, which then
                    // goes to TRACE.txt.
                    default:
                        logfile = logPath + "\\TRACE.txt";
                        break;
                }
            }
            else
            {
                var q = from k in logFiles
                        let file = new FileInfo(k)
                        let parts = file.Name.Split('.')
                        where parts[0].ToUpper() == logType.ToString().ToUpper()
                        select new { fPath = k, parts };
                List<string> files = (from k in q select k.fPath).ToList();
                int maxbackup = int.MinValue;
                string lastFile = "";
                if (files.Count > 0)
                {
                    foreach (string k in files)
                    {
                        var fi = new FileInfo(k);
                        var fileNameParts = fi.Name.Split('.');
                        int backup;
                        if (!int.TryParse(fileNameParts[1], out backup))
                            backup = 0;
                        if (backup >= maxbackup)
                        {
                            maxbackup = backup;
                            lastFile = k;
                        }
                    }
                    logfile = lastFile;
                }
                else
                {
                    // Reached when only other files matching the pattern exist, falling back
                    // to the unnumbered name for this type.
                    logfile = logPath + "\\" + logType.ToString().ToUpper() + ".txt";
                }

                if (File.Exists(logfile))
                {
                    var fiBk = new FileInfo(logfile);
                    if (fiBk.Length / 1024f / 1024f > 5f)
                    {
                        maxbackup++;
                        // Rolling over from MESSAGE.2.txt once it passes 5 MB gives MESSAGE.3.txt.
                        logfile = logPath + "\\" + logType.ToString().ToUpper() + "." + maxbackup + ".txt";
                    }
                }
            }

            // The caller's text is prefixed with the millisecond timestamp and a tab before
            // writing.
            logMessage = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff") + "\t" + logMessage;
            var dfLog = new TextWriterTraceListener(logfile);
            dfLog.WriteLine(logMessage);
            dfLog.Flush();
            dfLog.Close();
        }
    }
}
