namespace QuaneNo.Records
{
    /// <summary>The object data a price or invoice text is built from.</summary>
    public interface IRecObjektPreis
    {
        string Titelname { get; }
        string Name2 { get; }
        string Hausnr { get; }
    }
}
