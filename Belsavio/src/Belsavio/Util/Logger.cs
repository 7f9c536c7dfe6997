/*
 * Writes a plain-text application log through one lazily created Logger whose StreamWriter opens
 * on first use. The static add overloads write a separator line, a type heading and a tab, then
 * the message, and flush after every entry. Every write is wrapped in a catch that discards
 * failures, so logging does not throw to callers. The one exception is add(Exception) given null,
 * which fails before any guarded write. start() only forces the instance into existence and
 * flushes its header.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Belsavio.Util
{
    public class Logger
    {
        /// <summary>
        /// Shared by all static writers through Singleton; stays null when the file could not be
        /// opened.
        /// </summary>
        private StreamWriter sw;

        /// <summary>
        /// Protected, so instances come only from Singleton or from subclasses.
        /// </summary>
        protected Logger()
        {
            try
            {
                // Opens belsavio.log relative to the working directory in UTF-16 and overwrites the
                // previous run's file. If opening fails, sw stays null and every later write
                // throws inside a catch, so logging silently does nothing.
                sw = new StreamWriter(
                    "belsavio.log", false, Encoding.Unicode);
                // Header written when the singleton is created, followed by two blank lines.
                sw.WriteLine("Started at " + Convert.ToString(DateTime.Now));
                sw.WriteLine();
                sw.WriteLine();
            }
            catch (Exception)
            {
                // NOTHING TO DO
            }
        }

        /// <summary>
        /// Copies txtFile line by line into utf8File, keeping the text and adding no markup. Line
        /// endings become Environment.NewLine, and the writer uses StreamWriter's default UTF-8
        /// encoding. Any I/O error is discarded, which can leave utf8File partly written.
        /// </summary>
        public static void convertCommentsToHtml(String txtFile, String utf8File)
        {
            try
            {
                using (StreamReader sr = new StreamReader(txtFile))
                using (StreamWriter sw = new StreamWriter(utf8File))
                {
                    String line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        sw.WriteLine(line);
                    }
                }
            }
            catch (Exception)
            {
                // NOTHING TO DO
            }
        }
        #region static members

        /// <summary>
        /// Null until Singleton is first read.
        /// </summary>
        private static Logger logger = null;

        public static Logger Singleton
        {
            get {
                // Creates the logger, and so truncates belsavio.log, only on the first access.
                if(Logger.logger == null){
                    Logger.logger = new Logger();                
                }
                return Logger.logger; 
            }
        }

        public static void start()
        {
            try
            {
                // Reading Singleton here opens the file; the flush pushes the header to disk
                // before any message is logged.
                Singleton.sw.Flush();
            }
            catch (Exception)
            {
                // NOTHING TO DO
            }
        }

        public static void add(String msg)
        {
            add(msg, LogMessageType.MESSAGE);
        }

        public static void add(Exception ex)
        {
            // ex must be non-null, since these reads happen outside any catch. A StackTrace of
            // null, as for an exception never thrown, concatenates as empty text.
            String exMessage = ex.Message;
            String exStackTrace = ex.StackTrace;
            // Layout is the message, a rule line, the trace between "Stack trace:" and "-- End of
            // stack trace", then another rule line.
            String logExMessage = exMessage + Environment.NewLine +
                "__________________________________________________________________________________________________________________________________________________________" + Environment.NewLine +
                "Stack trace:" + Environment.NewLine + exStackTrace + Environment.NewLine +
                "-- End of stack trace" + Environment.NewLine +
                "__________________________________________________________________________________________________________________________________________________________";
            add(logExMessage, LogMessageType.EXCEPTION);
        }

        public static void addError(String msg)
        {
            add(msg, LogMessageType.ERROR);
        }

        public static void addCustom(String msg)
        {
            add(msg, LogMessageType.CUSTOM);
        }

        public static void addWarning(String msg)
        {
            add(msg, LogMessageType.WARNING);
        }

        public static void add(String msg, LogMessageType logtype)
        {
            try
            {
                // CUSTOM entries get no separator and no heading, only the raw message line.
                if (logtype != LogMessageType.CUSTOM)
                {
                    Singleton.sw.WriteLine(
                        "==========================================================================================================================================================");
                }

                // Any type not listed here, CUSTOM included, writes no heading and no tab.
                switch (logtype)
                {
                    case LogMessageType.WARNING:
                        Singleton.sw.WriteLine("Warning:");
                        Singleton.sw.Write("\t");
                        break;

                    case LogMessageType.MESSAGE:
                        Singleton.sw.WriteLine("Message:");
                        Singleton.sw.Write("\t");
                        break;

                    case LogMessageType.EXCEPTION:
                        Singleton.sw.WriteLine("Exception:");
                        Singleton.sw.Write("\t");
                        break;

                    case LogMessageType.ERROR:
                        Singleton.sw.WriteLine("Error:");
                        Singleton.sw.Write("\t");
                        break;
                }
                
                Singleton.sw.WriteLine(msg);
                // Flushing after each entry keeps the file complete even if the process ends
                // without closing the writer.
                Singleton.sw.Flush();
            }
            catch (Exception)
            {
                // NOTHING TO DO
            }
        }

        #endregion
    }
}
