/*
 * Stores tree nodes in one flat list and finds children by scanning for a matching Parent, so
 * checking or hiding a subtree recurses with one full scan per node.
 */
namespace LorleVel.TreeNode;
using System.Collections.Generic;
using System.Linq;

public class TreeBase<T> : List<T> where T : TreeNodeBase
{
	public IList<T> VisibleFileInfos => this.Where(p => p.Visible).ToList();

	public void CheckChildren(T fromRoot, bool enable)
	{
		var pos = IndexOf(fromRoot);
		// A node that is not in this list is ignored.
		if (pos < 0) return;
		foreach (var c in GetChildren(fromRoot))
		{
			c.Checked = enable;
			CheckChildren(c, enable);
		}
	}

	public IEnumerable<T> GetChildren(T fromRoot)
	{
		return this.Where(p => p.Parent == fromRoot);
	}

	public void SwitchVisibleChildren(T fromRoot, bool enable)
	{
		var pos = IndexOf(fromRoot);
		if (pos < 0) return;
		foreach (var c in GetChildren(fromRoot))
		{
			c.Visible = enable;
			SwitchVisibleChildren(c, enable);
		}
	}
}
