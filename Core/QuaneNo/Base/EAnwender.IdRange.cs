namespace QuaneNo.Base;

public partial class EAnwender
{
    /// <summary>
    /// Each user (device) creates ids in its own block of 100000000: range 3 holds 300000000 to 399999999.
    /// </summary>
    private const int IdRangeSize = 100000000;

    public static int? IdRangeFromId(int? id) => id / IdRangeSize;

    /// <summary>
    /// The last id of the range.
    /// </summary>
    public static int RangeTo(int idRange) => (idRange + 1) * IdRangeSize - 1;
}
