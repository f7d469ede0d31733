using System;
using System.IO;

namespace FenlaVio.Library.Logging
{
	/// <summary>
	/// Helps to write log messages to file. Adds '\n' to the end of line.
	/// </summary>
	public class MessagesToFileWriter : IDisposable
	{
		/// <summary>
		/// ctor
		/// </summary>
		[Obsolete("Use MessagesToFileWriter(string fileName, string dirPath)")]
		public MessagesToFileWriter()
			: this("messages.log")
		{
		}
		
		/// <summary>
		/// ctor
		/// </summary>
		[Obsolete("Use MessagesToFileWriter(string fileName, string dirPath)")]
		public MessagesToFileWriter(string fileName)
			: this(fileName, AssemblyDir)
		{
		}
		
        string fileName;
        string dirPath;

        /// <summary>
        /// ctor
        /// </summary>
        public MessagesToFileWriter(string fileName, string dirPath)
		{
		    this.fileName = fileName;
		    this.dirPath = dirPath;
		    
		    // Leftover temp logs (name.*ext) are folded into the main file before this writer
		    // creates its own temp file.
		    MergeTempFiles();
		}

		/// <summary>
		/// Path of log file, when log file is full, archived log file path is calculated from this value
		/// </summary>
		public string MainFilePath
		{
			set
			{
                // Only the folder and file name are kept; the archive file follows, since it is
                // always placed in dirPath.
                fileName = Path.GetFileName(value);
                dirPath = Path.GetDirectoryName(value);
			}
		}
		
		string oldFileName = null;

		/// <summary>
		/// Archived log file path
		/// </summary>
		[Obsolete("Используется только имя файла, папка будет такой же как у MainFilePath")]
		public string OldFilePath
		{
			set
			{
				// Only the name is kept; the archive is always placed in dirPath.
				this.oldFileName = Path.GetFileName(value);
			}
		}

		/// <summary>
		/// Maximum size in bytes of log file
		/// </summary>
		public long MaxFileSize
		{
			get
			{
				return _MaxFileSize;
			}
			set
			{
				_MaxFileSize = value;
			}
		}
		/// <summary>
		/// Static: setting MaxFileSize on one writer changes the limit for every writer in the
		/// process.
		/// </summary>
		static long _MaxFileSize = 1000000;
		
		/// <summary>
		/// Path of assembly directory
		/// </summary>
		static public string AssemblyDir
		{
			get
			{
				string path = System.Reflection.Assembly.GetAssembly(typeof(MessagesToFileWriter)).Location;
				return Path.GetDirectoryName(path);
			}
		}
		
		/// <summary>
		/// current log file name, excluding path 
		/// </summary>
		public string FileName
		{
			get { return fileName; }
		}

		/// <summary>
		/// log files directory
		/// </summary>
		public string Dir
		{
			get { return dirPath; }
		}
		
		string TempFilesSearchPattern
		{
			get
			{
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.fileName);
				string ext = Path.GetExtension(this.fileName);
				
				// For "messages.log" this gives "messages.*.log", which matches temp files such as
				// "messages.12345.log".
				return string.Format("{0}.*{1}", fileNameWithoutExtension, ext);
			}
		}
		
		/// <summary>
		/// Adds log message to log file, control log size changes
		/// </summary>
        public void AddMessage(string message)
        {
            try
            {
                CheckReconstruction();
                WriteLine(message);
            }
            catch (Exception exc)
            {
                // Logging failures are traced and never reach the caller.
                TraceHlp.WriteException(exc);
            }
		}

        StreamWriter sWriter = null;

		StreamWriter CreateNewWriter()
		{
			// Append mode with AutoFlush, so every message is on disk before the next size check
			// reads the file length.
			StreamWriter writer = new StreamWriter(CurrentFilePath, true);
			writer.AutoFlush = true;
			return writer;
		}
		
		void DeleteWriter()
		{
		    if (sWriter != null)
		    {
                sWriter.Close();
                sWriter = null;
		    }
		}
		
		string _currentFileName = null;
		/// <summary>
		/// Current temp log file name, excluding path
		/// </summary>
		public string CurrentFileName
		{
			get
			{
				if (_currentFileName == null)
				{
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
					string ext = Path.GetExtension(fileName);
					string tickstring = Win32.HighPerformanceTimer.Now.ToString();
					
					// For "messages.log" and a timer value of 12345 this gives
					// "messages.12345.log". It is computed once, so later MainFilePath changes and
					// rotations keep the same temp name.
					_currentFileName = string.Format("{0}.{1}{2}", fileNameWithoutExtension, tickstring, ext);
				}
				return _currentFileName;
			}
		}

		string CurrentFilePath
		{
			get
			{
				return Path.Combine(dirPath, CurrentFileName);
			}
		}
		
		/// <summary>
		/// Archived log file name
		/// </summary>
		public string OldFileName
		{
			get
			{
				if (oldFileName == null)
				{
					// With the default name "messages.log" the archive is "old_messages.log".
					return string.Format("old_{0}", fileName);
				}
				else
				{
					return oldFileName;
				}
			}
		}
		
		/// <summary>
		/// Adds message and '\n' symbol to log file
		/// </summary>
        void WriteLine(string message)
		{
            if (sWriter == null)
            {
                sWriter = CreateNewWriter();
            }

            sWriter.WriteLine(message);
		}
		
		/// <summary>
		/// Copies CurrentFile and rename it to OldFile, create new CurrentFile, and adds new message to this new file
		/// </summary>
        void CheckReconstruction()
        {
            // The size is checked before each write, so a file can exceed MaxFileSize by one
            // message. A missing file counts as 0 bytes.
            if (LogsMerger.GetFileSize(Path.Combine(this.Dir, CurrentFileName)) > MaxFileSize)
            {
                // The writer must be closed before the file can be copied and deleted. The next
                // WriteLine reopens the same temp name as a new file.
                DeleteWriter();
                // Chain temp → main → archive: an existing main file is moved to the archive
                // first, and whatever the archive held before is overwritten.
                LogsMerger.ReplaceArchiveFilesSeries(new string[] { CurrentFilePath, Path.Combine(this.dirPath, fileName), Path.Combine(this.dirPath, OldFileName) });
            }
        }

		/// <summary>
		/// Adds all data from temp log files which all in current directory to main log file, removes temp files
		/// </summary>
        void MergeTempFiles()
        {
            LogsMerger.MergeTempFiles(TempFilesSearchPattern, fileName, dirPath);
        }

		#region IDisposable Members

        bool isDisposed = false;

		/// <summary>
		/// Closes the log file
		/// </summary>
		public void Dispose()
		{
		    if (isDisposed)
		    {
		        return;
		    }
		    
            DeleteWriter();

			isDisposed = true;
		}
		
		/// <summary>
		/// finalizer
		/// </summary>
		~MessagesToFileWriter()
		{
			Dispose();
		}

		#endregion
	}
}
