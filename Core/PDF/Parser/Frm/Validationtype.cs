namespace PDF.Parser.Frm
{
    public enum Validationtype
    {
        NONE,
        NUMBER,
        DATE,
        TIME,
        // the names the editor and the controls use
        None = NONE, Number = NUMBER, Date = DATE, Time = TIME
    }
}
