/*
 * Appends lines of text to log files and swallows every exception, so a failed write never reaches
 * the caller. Write takes a full path and prefixes a timestamp. Write2LogFiles does the same into
 * a daily file under a Log folder. The other two methods append the message without a timestamp to
 * a named file in the Log folder below the application's base directory. All writes use
 * Encoding.Default.
 */
using System;
using System.IO;
using System.Text;

namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    public class Log
    {
        public static void Write(string path, string message)
        {
            try
            {
                // The timestamp runs straight into the message with no separator, so callers add
                // their own spacing.
                File.AppendAllText(path, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + message + Environment.NewLine, Encoding.Default); //打印日志到指定文件
            }
            catch
            {
            }
        }

        public static void Write(string path, Exception error)
        {
            try
            {
                // Exception.ToString includes the exception's type, message and stack trace.
                File.AppendAllText(path, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + error.ToString() + Environment.NewLine, Encoding.Default); //打印日志到指定文件
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将日志按日期写入日志目录
        /// </summary>
        /// <param name="message"></param>
        public static void Write2LogFiles(string message)
        {
            string FilePath;
            try
            {
                String path = AppDomain.CurrentDomain.BaseDirectory;
                // When running from a FrameBinDebug folder, logs go to the sibling VueBinDebug
                // folder instead.
                if (path.EndsWith(@"\FrameBinDebug\"))
                    FilePath = Path.Combine(path, @"..\VueBinDebug\");
                else
                    FilePath = path;

                // Appending Log\ relies on both branches ending in a directory separator.
                FilePath = FilePath + @"Log\";

                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }

                // Produces one file per local day, named MainAPI plus an eight-digit yyyyMMdd
                // stamp, so a new file starts after midnight.
                FilePath = FilePath + @"MainAPI" + DateTime.Now.ToString("yyyyMMdd") + @".log";
                File.AppendAllText(FilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + message + Environment.NewLine, Encoding.Default); //打印日志到指定文件
            }
            catch
            {
            }
        }

        public static void Write2LogFilesNoDate(string FileName, string message)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                string FilePath;
                // Unlike Write2LogFiles, no separator is added here, so the backslash is added
                // with the file name below.
                FilePath = path + @"Log";

                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }

                FilePath = FilePath + @"\" + FileName;
                // FileName is used as given and the message is written with no timestamp.
                File.AppendAllText(FilePath, message + Environment.NewLine, Encoding.Default);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 写数据采集服务日志
        /// </summary>
        /// <param name="message"></param>
        public static void Write2DataLogFiles(string FileName, string message)
        {
            try
            {
                String path = AppDomain.CurrentDomain.BaseDirectory;
                string FilePath;
                FilePath = path + @"Log";

                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }

                FilePath = FilePath + @"\" + FileName;
                File.AppendAllText(FilePath, message + Environment.NewLine, Encoding.Default);
            }
            catch
            {
            }
        }
    }
}
