/*
 * Base for tree nodes that fixes the parent and depth at construction: a root has Level 0, each
 * child has one more, and creating a child sets its parent's HasChildren.
 */
namespace LorleVel.TreeNode;

public abstract class TreeNodeBase : ISelectable
{
	public bool Checked { get; set; }
	public bool Visible { get; set; } = true;
	public bool Expanded { get; set; } = true;
	public int Level { get; }

	public TreeNodeBase? Parent { get; }

	public bool HasChildren { get; private set; }

	protected TreeNodeBase(TreeNodeBase? parent)
	{
		Parent = parent;
		Level = parent?.Level + 1 ?? 0;
		if (parent != null)
			parent.HasChildren = true;
	}

	public abstract object GetKey();
	public abstract object GetName();
}
