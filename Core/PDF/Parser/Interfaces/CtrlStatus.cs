namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// Notifications a form script raises through the controller; gotoTab carries a tab index or
    /// name (FormFormular selects that tab).
    /// </summary>
    public enum CtrlStatus
    {
        gotoTab = 718
    }
}
