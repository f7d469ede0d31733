using System;
using System.IO;

namespace FenlaVio.Library.Logging
{
	/// <summary>
	/// Helps to merge logs
	/// </summary>
	public class LogsMerger
	{
	    /// <summary>
	    /// Adds data from temp files into archive, then deletes temp files
	    /// </summary>
		static public void MergeTempFiles(string tempFilesSearchPattern, string archiveFileName, string directoryPath)
		{
			// Names only: GetFiles returns paths that already start with directoryPath, and a relative
			// directoryPath would be doubled by the Path.Combine calls below.
			string[] fileNames = Array.ConvertAll<string, string>(Directory.GetFiles(directoryPath, tempFilesSearchPattern), Path.GetFileName);
			System.Collections.ArrayList sortedNames = new System.Collections.ArrayList(fileNames);
			
			// Appended in descending name order; when the tick strings have equal length, that
			// puts the highest timer value first.
			sortedNames.Sort();
			sortedNames.Reverse();
			
			foreach (string fileName in sortedNames)
			{
                // Each file has its own try, so one failure does not stop the rest. A file is
                // deleted only after it was appended.
                try
                {
                    CombineFiles(Path.Combine(directoryPath, fileName), Path.Combine(directoryPath, archiveFileName));
                    File.Delete(Path.Combine(directoryPath, fileName));
                }
                catch (Exception exc)
                {
                    TraceHlp.WriteException(exc);
                }
			}
		}

		/// <summary>
		/// Souce file is copied to end of target file
		/// </summary>
		static public void CombineFiles(string tempFileName, string archiveFileName)
		{
			using (StreamReader reader = new StreamReader(tempFileName))
			{
				using (StreamWriter writer = new StreamWriter(archiveFileName, true))
				{
					// The whole temp file is read into memory at once.
					writer.Write(reader.ReadToEnd());
				}
			}
		}

		/// <summary>
		/// Recursively replaces file by another file. 
		/// Older file is copied to older file, current file is deleted. 
		/// When older file does not exist, current file is not deleted.
		/// </summary>
		static public void ReplaceArchiveFilesSeries(string[] fileNames)
		{
			ReplaceArchiveFilesSeries(fileNames, 0);
		}

		/// <summary>
		/// Move file to next index in array.
		/// Files is checked for existence before moving.
		/// </summary>
		/// <param name="fileNames">Paths of files.</param>
		/// <param name="currentSourceFileIndex">Current index of source file. Target file has next index. Last index does nothing</param>
		static void ReplaceArchiveFilesSeries(string[] fileNames, int currentSourceFileIndex)
		{
			// Recursing first moves the farthest existing file before anything overwrites it. The
			// last path in the array is overwritten and its old content is lost.
			if (fileNames.Length < 2) return;
			if (currentSourceFileIndex+1 >= fileNames.Length) return;
			int targetFileIndex = currentSourceFileIndex+1;

			string targetFilePath = fileNames[targetFileIndex];
			string sourceFilePath = fileNames[currentSourceFileIndex];
			if (File.Exists(targetFilePath))
			{
				ReplaceArchiveFilesSeries(fileNames, targetFileIndex);
			}

			ReplaceFile(sourceFilePath, targetFilePath);
		}

		/// <summary>
		/// Replaces one file by another
		/// </summary>
		/// <param name="sourceFilePath">Path to source file</param>
		/// <param name="targetFilePath">Path to target file</param>
		static public void ReplaceFile(string sourceFilePath, string targetFilePath)
		{
			try
			{
				if (File.Exists(sourceFilePath))
				{
					// Copy with overwrite, then delete. If the copy fails, the source is left in
					// place and the error is only traced.
					File.Copy(sourceFilePath, targetFilePath, true);
					File.Delete(sourceFilePath);
				}
			}
			catch (Exception exc)
			{
				TraceHlp.WriteException(exc);
			}
		}

		/// <summary>
		/// Returns file size in bytes
		/// </summary>
		static public long GetFileSize(string path)
		{
			if (File.Exists(path))
			{
				return new FileInfo(path).Length;
			}
			else
			{
				// A missing file reports 0, so it never triggers rotation.
				return 0;
			}
		}
	}
}
