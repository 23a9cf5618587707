/*
 * Names the key that MainConfig.GetConfig resolves to the main config itself.
 */
namespace PDF.Parser.Configs
{
    public static class UnitPDFConstants
    {
        public const string TXT_MAINCONFIG = "MainConfig";
    }
}
