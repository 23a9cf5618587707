/*
 * Fills list boxes and selects tree nodes in WinForms controls. SelectNode hands each top-level
 * node to InternalSelectNode, which searches that node's descendants for a node whose Tag is a T
 * whose Name equals fieldName, ignoring case. The first match is scrolled into view, selected,
 * given focus and returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorleVel;

namespace MeldaVex.PlattformExtensions
{
    public static class WinFormHelper
    {
        public static void FillListBox<T>(this ListBox.ObjectCollection listItems, IEnumerable<T> items)
        {
            // The list is cleared first, so afterwards it holds exactly the given items in
            // enumeration order.
            listItems.Clear();
            foreach (var actItem in items)
            {
                listItems.Add(actItem);
            }
        }

        public static TreeNode? SelectNode<T>(this TreeNodeCollection nodes, string? fieldName) where T : INamedItem
        {
            foreach (TreeNode tn in nodes)
            {
                TreeNode? selected = InternalSelectNode<T>(tn, fieldName);
                if (selected != null)
                {
                    return selected;
                }
            }
            return null;
        }

        private static TreeNode? InternalSelectNode<T>(TreeNode topNode, string? fieldName) where T : INamedItem
        {
            // A null name matches nothing, so SelectNode then returns null.
            if (fieldName == null)
            {
                return null;
            }
            // Only the children of topNode are compared, never topNode itself, so a node in the
            // collection passed to SelectNode is never selected itself.
            TreeNode? selected = topNode.Nodes.Cast<TreeNode>().FirstOrDefault(n => (n.Tag is T) && fieldName.Equals(((T)n.Tag).Name, System.StringComparison.CurrentCultureIgnoreCase));
            if (selected != null)
            {
                selected.EnsureVisible();
                selected.TreeView.SelectedNode = selected;
                selected.TreeView.Focus();
                return selected;
            }

            // All direct children are checked before any grandchild, so a shallower match under
            // this node wins over a deeper one.
            foreach (var child in topNode.Nodes)
            {
                var actSelected = InternalSelectNode<T>((TreeNode)child, fieldName);
                if (actSelected != null)
                {
                    return actSelected;
                }
            }
            return null;
        }
    }
}
