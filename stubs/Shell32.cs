// Stands in for the Windows Shell32 COM library (Shell.Application folders): a small replacement
// over System.IO.Compression. A zip file or a directory opens as a folder, and CopyHere extracts
// the zip, or copies the directory's items, into the folder's directory, overwriting.
using System.IO;
using System.IO.Compression;

namespace Shell32
{
	public class ShellClass
	{
		public Folder NameSpace(object path)
		{
			return new Folder((string)path);
		}
	}

	public class Folder
	{
		private readonly string path;

		internal Folder(string path)
		{
			this.path = path;
		}

		public FolderItems Items()
		{
			return new FolderItems(path);
		}

		/// <summary>
		/// Copies the items into this folder's directory and returns when done; options are not
		/// used, since existing files are always overwritten.
		/// </summary>
		public void CopyHere(object items, object options)
		{
			string source = ((FolderItems)items).Location;
			if (Directory.Exists(source))
			{
				CopyDirectory(source, path);
				return;
			}
			using (ZipArchive archive = ZipFile.OpenRead(source))
			{
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					string target = Path.Combine(path, entry.FullName);
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					if (entry.Name != "")
					{
						entry.ExtractToFile(target, true);
					}
				}
			}
		}

		private static void CopyDirectory(string source, string target)
		{
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source))
			{
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
			}
			foreach (string dir in Directory.GetDirectories(source))
			{
				CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
			}
		}
	}

	public class FolderItems
	{
		internal readonly string Location;

		internal FolderItems(string path)
		{
			Location = path;
		}
	}
}
