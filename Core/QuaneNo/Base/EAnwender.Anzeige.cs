namespace QuaneNo.Base;

public partial class EAnwender
{
    /// <summary>
    /// The name, as lists show a device and as the device files are named ("0_" + device).
    /// </summary>
    public override string ToString() => Name;
}
