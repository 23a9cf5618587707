namespace PDF.Parser.Frm
{
    public enum Validationtype
    {
        NONE,
        NUMBER,
        DATE,
        TIME
    }
}
