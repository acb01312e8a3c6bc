/*
 * Appends each log line as UTF-8 to a file, prefixed with the local time and the logger name. The
 * path may contain ${date}, which is replaced every time FileName is read, so the target file
 * follows the current day. Writes are serialized by a per-instance lock. An existing file is
 * opened for append with a limited number of attempts, while a missing one is created together
 * with its folder. Exceptions from the write step are caught and dropped.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Principal;


namespace Valtevel.Core.Logging
{
    public class FileLogger : AbstractLogger
    {
        private string m_strFilename;
        private object m_WriteMutex = new object();
        /// <summary>
        /// Set through Echo. When true, each written line is also printed to the console.
        /// </summary>
        private bool m_EchoOnStdOut = false;
        /// <summary>
        /// How many times File.Open is tried before a line is dropped. With 0 or less, an existing
        /// file is never opened.
        /// </summary>
        private int m_RetriesOnError = 10;

        /// <summary>
        /// The base name is the username of Globals.User, or empty when it is null. The threshold
        /// is LogLevel.Debug, converted to 7.
        /// </summary>
        public FileLogger(string filename)
            : base(Globals.User == null ? "" : Globals.User.Username, LogLevel.Debug)
        {
            m_strFilename = filename;
        }

        public FileLogger(string filename, int level)
            : base(Globals.User == null ? Globals.Username : Globals.User.Username, level)
        {
            m_strFilename = filename;
        }

        /// <summary>
        /// This constructor falls back to Globals.Username when no user has signed in.
        /// </summary>
        public FileLogger(string path, string filename, int level)
            : base(Globals.User == null ? Globals.Username : Globals.User.Username, level)
        {
            m_strFilename = path + "\\" + filename;
        }

        public bool Exists
        {
            get
            {
                return File.Exists(FileName);
            }
        }

        public bool Echo
        {
            set
            {
                m_EchoOnStdOut = value;
            }
        }

        public int RetriesOnError
        {
            get
            {
                return m_RetriesOnError;
            }

            set
            {
                m_RetriesOnError = value;
            }
        }

        /// <summary>
        /// Writes the deletion note through LogMessage directly, which bypasses the level
        /// threshold, so the note becomes the first line of the recreated file. If deletion fails,
        /// the Error call goes through the normal threshold.
        /// </summary>
        public void Clear()
        {
            if (File.Exists(FileName))
            {
                try
                {
                    File.Delete(FileName);
                    LogMessage(null, "Logfile has been deleted by " + WindowsIdentity.GetCurrent().Name);
                    LogMessage(null, " ");
                }
                catch (Exception exc)
                {
                    Error("Cannot delete Logfile: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Appends only a line break, with no time or name prefix.
        /// </summary>
        public void EmptyLine()
        {
            try
            {
                File.AppendAllText(FileName, "\r\n");
            }
            catch (Exception exc)
            {
                Error("Cannot delete Logfile: " + exc.Message);
            }
        }

        public string FileName
        {
            get
            {
                // Month and day are not zero-padded: for day 5 of month 3, log-${date}.txt becomes
                // log-<year>-3-5.txt.
                return m_strFilename.Replace("${date}", DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString());
            }
        }

        protected override void LogMessage(string category, string msg)
        {
            lock (m_WriteMutex)
            {
                Encoding utf8 = new UTF8Encoding();
                FileStream f = null;
                string message = DateTime.Now.ToString() + " [" + Name + "] " + msg;
                bool fileopen = false;

                if (File.Exists(FileName))
                {
                    int i = 0;

                    // Each failed open, for example when another process holds the file, is
                    // ignored and retried at once with no delay. If every attempt fails, the line
                    // is not written.
                    while (i < m_RetriesOnError)
                    {
                        try
                        {
                            f = File.Open(FileName, FileMode.Append);
                            fileopen = true;
                            break;
                        }
                        catch (Exception)
                        {
                        }

                        i++;
                    }
                }
                else
                {
                    // Scans back to the last slash or backslash. For logs/app.log, i stops at 4
                    // and the folder logs is created. With no separator, i reaches 0 and no folder
                    // is created.
                    int i = FileName.Length - 1;

                    while (i > 0 && FileName[i] != '\\' && FileName[i] != '/')
                    {
                        i--;
                    }

                    string dir = FileName.Substring(0, i);

                    if (i > 0)
                    {
                        Directory.CreateDirectory(FileName.Substring(0, i));
                    }

                    // File.Create returns a stream open for writing, so the code below can write
                    // to it just as it does to an appended file.
                    f = File.Create(FileName);
                    fileopen = true;
                }

                if (fileopen)
                {
                    try
                    {
                        // The line ending is written as two UTF-8 bytes, CR and LF, matching the
                        // string length of 2.
                        byte[] bmsg = utf8.GetBytes(message);
                        f.Write(utf8.GetBytes(message), 0, bmsg.Length);
                        f.Write(utf8.GetBytes("\r\n"), 0, "\r\n".Length);
                        if (m_EchoOnStdOut)
                        {
                            Console.WriteLine(message);
                        }

                        f.Flush();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        f.Close();
                    }
                }
            }
        }
    }
}
