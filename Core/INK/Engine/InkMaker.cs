namespace INK.Engine
{
    /// <summary>
    /// Creates the <see cref="InkService"/> for an <see cref="IInkStamm"/>.
    /// </summary>
    internal static class InkMaker
    {
        public static InkService CreateInkService(IInkStamm inkStamm, bool spielwiese)
        {
            // The second flag is passed on to InkService without change.
            return new InkService(inkStamm, spielwiese);
        }
    }
}
