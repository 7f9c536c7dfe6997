using System;

namespace Belsavio.Vallerix
{
	using System.IO;
	using System.Text;

	/// <summary>
	/// Class used to parse Transaction Log File
	/// </summary>
	public class TransactionalLogParser
	{
        
		public static string TRANSACTIONAL_LOG_FILE
            {
                get {
                    return logFile;
                }
            }
        
		protected static string logFile="transactional_logs.log";
		
		public static string bkpFile="transactional_logs.backup";

        public static String TRANSACTIONAL_BACKUP_FILE
        {
            get {
                return bkpFile;
            }
        }
		

		private StreamReader log;

		/*
		 * Method that reads the transaction log and appends it
		 * to the backup file.
		 */
		public static void backupTransactionalLog()
		{
			// Appends, so each backup adds to earlier backups; lines are rewritten with the system
			// line ending.
			using (StreamWriter bos = new StreamWriter(TRANSACTIONAL_BACKUP_FILE, true, Encoding.ASCII))
			using (StreamReader bis = new StreamReader(TRANSACTIONAL_LOG_FILE, Encoding.ASCII))
			{
				String logEntry = null;
				while( (logEntry=bis.ReadLine())!= null )
				{
					bos.WriteLine(logEntry);
				}
			}
		}

		/*
		 * This method clears out the transactional log.
		 */
		public static void clearTransactionalLog()
		{
			// Opening without append truncates the file to zero length, creating it if absent.
			StreamWriter bos = new StreamWriter(TRANSACTIONAL_LOG_FILE);
			bos.Close();
		}

		/*
		 * This method appends a single log message to the end of the
		 * existing transaction log.
		 * first appendToLog invocation will create the file.
		 */
		
		public static void appendToLog(string logMsg)
		{
			StreamWriter bos = new StreamWriter(TRANSACTIONAL_LOG_FILE, true, Encoding.ASCII);
			// Adds no line break; callers must end each message with one so entries stay separate
			// lines.
			bos.Write(logMsg);
			bos.Close();
		}
		
		public TransactionalLogParser() 
		{
			try
			{
				// On any open failure log stays null and getNext returns null.
				log = new StreamReader(TRANSACTIONAL_LOG_FILE, Encoding.ASCII);
			}
			catch (Exception)
			{
			}
		}

		/*
		 * Same as above, except uses the file name that is
		 * provided for the log.
		 */
		public TransactionalLogParser(string otherLogFile) 
		{
			try
			{
				log = new StreamReader(otherLogFile, Encoding.ASCII);
			}
			catch (Exception)
			{
			}
		}

		/*
		 * Reads the next entry of the transaction log file. 
		 */
		public TransactionalLogBean getNext()
		{
			try
			{
				//End of log is reached and we close the reader
				if (log.EndOfStream)
				{
					// Reaching the end closes the reader; later calls throw inside the try and
					// also return null.
					log.Close();
					return null;
				}
				//Assemble the log object to return back
				return parseLogEntry();
			}
			catch (Exception) 
			{
				return null;
			}
		}
		protected TransactionalLogBean parseLogEntry()
		{
			if (log == null)
				return null;
			if (log.EndOfStream)
			{
				log.Close();
				return null;
			}
			TransactionalLogBean toRet = new TransactionalLogBean();
			toRet.entry = log.ReadLine();
			return toRet;
		}
	}
}
