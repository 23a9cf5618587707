namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// ShowHideEventHandler.
    /// </summary>
    /// <param name="show">Show Hide.</param>
    public delegate void ShowHideEventHandler(bool show);
}
