namespace LorleVel;

public static class SliceExtensions
{
    /// <summary>
    /// Splits a sequence into consecutive arrays of at most size items, in order; the last one may be shorter.
    /// </summary>
    public static IEnumerable<T[]> GetSlices<T>(this IEnumerable<T> source, int size)
    {
        var slice = new List<T>(size);
        foreach (var item in source)
        {
            slice.Add(item);
            if (slice.Count < size)
                continue;
            yield return slice.ToArray();
            slice.Clear();
        }
        if (slice.Count > 0)
            yield return slice.ToArray();
    }
}
