/*
 * Wraps one explorer record as a tree node and keys it by the record's Id. The icon key and
 * display name are chosen by whether the record is an ExpPartei, ExpFang or ExpFeuer. For any
 * other record type, ImageKey and Name stay null.
 */
using LorleVel.TreeNode;

namespace QuaneNo.Records.Anlage.AnlagenExplorer;

public class AnlageTreeNode : TreeNodeBase
{
    public string Name { get; private set; }
    public string ImageKey { get; }

    public IExpRec Rec { get; }

    public AnlageTreeNode(IExpRec rec, AnlageTreeNode parent)
        : base(parent)
    {
        Rec = rec;
        if (rec is ExpPartei p)
        {
            ImageKey = p.Kennung == "O" ? "objekt" : "partei";
            Name = p.ToString();
        }

        if (rec is ExpFang f)
        {
            // The nested conditional works like this: Alt together with IstAbgasleitung gives
            // VerbAlt, Alt alone gives FangAlt, IstAbgasleitung alone gives Verb, and neither
            // gives fang.
            ImageKey = f.Alt ? f.IstAbgasleitung ? "VerbAlt" : "FangAlt" : f.IstAbgasleitung ? "Verb" : "fang";
            Name = f.ToString();
        }

        if (rec is ExpFeuer f2)
        {
            ImageKey = f2.GetFeuerImageKey();
            Name = f2.ToString();
        }
    }

    public override object GetKey()
    {
        return Rec.Id;
    }

    /// <summary>
    /// Name is captured once in the constructor, but this calls ToString on the record each time,
    /// so it reflects later changes.
    /// </summary>
    public override object GetName()
    {
        return Rec.ToString();
    }
}
