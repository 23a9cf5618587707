/*
 * Builds a flat, depth-first list of a directory tree's folders and files as nodes linked to their
 * parents, so that entries can be checked and the checked ones deleted.
 */
namespace LorleVel.TreeNode;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class CheckedFileInfo : TreeNodeBase
{
	/// <summary>
	/// Starts true and is cleared as soon as any node is constructed with this one as its parent.
	/// </summary>
	private bool empty = true;

	public FileSystemInfo FileInfo { get; }
	public long FileSize {get;}

	public bool IsFile => FileInfo is FileInfo;
	public bool IsEmpty => !IsFile && empty;

	public CheckedFileInfo(FileSystemInfo fileinfo, CheckedFileInfo? parent) : base(parent)
	{
		FileInfo = fileinfo;
		if (parent != null)
			parent.empty = false;
		FileSize = fileinfo is FileInfo fi ? fi.Length : 0;
	}

	public override object GetKey()
	{
		return FileInfo.FullName;
	}

	public override object GetName()
	{
		return FileInfo.Name;
	}

	public override string ToString() 
	{
		var indent = "";
		for (var i = 0; i < Level; i++)
			indent += "   ";
		return indent + FileInfo.Name;
	}

	public bool IsProtected()
	{
		if (FileInfo== null) return false;

		// Any path that contains SDF or DB, in any letter case, counts as protected.
		if(FileInfo.FullName.Contains("SDF", System.StringComparison.InvariantCultureIgnoreCase)) return true;
		if(FileInfo.FullName.Contains("DB", System.StringComparison.InvariantCultureIgnoreCase)) return true;
		if(FileInfo.FullName.EndsWith("DB", System.StringComparison.InvariantCultureIgnoreCase)) return true;

		// Files over 5,000,000 bytes are protected too; folders have FileSize 0, so they never
		// match this test.
		if (FileSize > 5000000L) return true;

		return false;
	}
}

public class CheckedFileTree : TreeBase<CheckedFileInfo>
{
	public CheckedFileTree(DirectoryInfo directory)
	{
		var root = new CheckedFileInfo(directory, null);
		AddRange(GetFileList(root));
	}

	public bool DeleteCheckedFiles()
	{
		var retBool = true;
		// Runs backwards because each child follows its parent in the list, so a folder's entries
		// are deleted before the non-recursive Delete of the folder itself, which fails while the
		// folder is not empty. A failed delete only sets the result to false.
		for (var i = Count - 1; i >= 0; i--)
		{
			try
			{
				if (this[i].Checked)
					this[i].FileInfo.Delete();
			}
			catch
			{
				retBool = false;
			}

		}

		return retBool;
	}


	/// <summary>
	/// Returns the node, then each subfolder's whole subtree, then the folder's files newest first
	/// by creation time; if listing fails part-way, the nodes gathered so far are still returned.
	/// </summary>
	static IEnumerable<CheckedFileInfo> GetFileList(CheckedFileInfo checkedFileInfo)
	{
		var retList = new List<CheckedFileInfo>
		{
			checkedFileInfo
		};

		try
		{
			var di = new DirectoryInfo(checkedFileInfo.FileInfo.FullName);
			foreach (var d in di.GetDirectories())
			{
				var c = new CheckedFileInfo(d, checkedFileInfo);
				retList.AddRange(GetFileList(c));
			}


			var files = di.GetFiles().OrderByDescending(f=>f.CreationTime);
			foreach (var f in files)
			{
				var c = new CheckedFileInfo(f, checkedFileInfo);
				retList.Add(c);
			}
		}
		catch
		{
		}

		return retList;
	}
}
