using System;
using System.IO;

namespace FenlaVio.Library
{
	public class RandomHlp
	{
		/// <summary>
		/// Argument order does not matter, and the larger bound is exclusive. (5, 2) returns 2, 3
		/// or 4, and equal bounds return that value.
		/// </summary>
		public static int NextBetween(Random rnd, int x1, int x2)
		{
			if (x1<x2)
			{
				return rnd.Next(x1,x2);
			}
			else
				return rnd.Next(x2,x1);
		}
	}

	public class IOHlp
	{
		public static void DeleteDir(string tmpDir)
		{
			RecursiveDelete(tmpDir);
		}

		private static void RecursiveDelete( string path )
		{
			// A missing path throws DirectoryNotFoundException from GetDirectories.
			DirectoryInfo root = new DirectoryInfo(path);

			// for each directory, call recursive delete
			DirectoryInfo[] dirs = root.GetDirectories();
			// Subfolders are emptied first, then this folder's files, then the folder itself.
			foreach (DirectoryInfo di in dirs)
			{
				RecursiveDelete(di.FullName);
			}

			// delete files in the current directory
			DeleteFilesInDir(root.FullName);

			// delete the current directory
			root.Delete(true);
		}

		private static void DeleteFilesInDir (string path)
		{
			// get an array of files
			DirectoryInfo root = new DirectoryInfo(path);
			FileInfo[] files = root.GetFiles();

			// delete each file
			foreach (FileInfo file in files)
			{
				// Clears read-only and other attributes, which would otherwise make Delete fail.
				file.Attributes = FileAttributes.Normal;
				file.Delete();
			}
		}

		public static bool IsWriteAccess(string filename)
		{
			// A missing file counts as not writable, even where it could be created.
			if (!File.Exists(filename)) return false;

			//если файл только для чтения
			FileAttributes fa=File.GetAttributes(filename);
			if ((fa & FileAttributes.ReadOnly)==FileAttributes.ReadOnly) return false;

			try
			{ 
				// Append mode opens the file without truncating it. A file that is locked or
				// denied to this user throws, and the result is false.
				using (StreamWriter sw=new StreamWriter(filename,true))
				{
					return true;					
				}
			}
			catch
			{
				return false;
			}
		}
	}


}
