/*
 * Builds the explorer tree from an ExpObjekt in depth-first order. Each party comes first, then
 * each of its flues followed by that flue's fireplaces, then the fireplaces that hang directly
 * under the party.
 */
using LorleVel.TreeNode;

namespace QuaneNo.Records.Anlage.AnlagenExplorer;

public class AnlagenTree : TreeBase<AnlageTreeNode>
{
    public AnlagenTree(ExpObjekt AnlagenExplorer)
    {
        // Stays null, so every party node becomes a root.
        AnlageTreeNode parent = null;
        foreach (var partei in AnlagenExplorer.Parteien)
        {
            var parteiNode = new AnlageTreeNode(partei, parent);
            Add(parteiNode);
            foreach (var fang in partei.Faenge)
            {
                var fangNode = new AnlageTreeNode(fang, parteiNode);
                Add(fangNode);
                foreach (var feuer in fang.Feuerstaetten)
                {
                    var feuerNode = new AnlageTreeNode(feuer, fangNode);
                    Add(feuerNode);
                }
            }

            // ExpPartei.Fill loads this list with the condition Rauchfang IS NULL, so it holds
            // only fireplaces not assigned to a flue.
            foreach (var feuer in partei.Feuerstaetten)
            {
                var feuerNode = new AnlageTreeNode(feuer, parteiNode);
                Add(feuerNode);
            }
        }
    }
}
