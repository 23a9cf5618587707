/*
 * Maps a module name to a new data module built on the provider's database controller, returning
 * null for unknown names.
 */
using LorleVel;
using MeldaVex.DBLoader;

namespace SOLRITO.Engine;

public class SolritoDataProvider(DbController controller) : DataModulProviderBase(controller)
{
    public override IDataModul? CreateDataModul(string moduleName)
    {
        // Matching is exact and case-sensitive, so "Parteien" yields a DataModulPartei but
        // "parteien" gets null.
        return moduleName switch
        {
            "Optionen" => new DataModulOptionen(Controller),
            "SolritoStamm" => new DataModulSolritoStamm(Controller),
            "Adressbuch" => new DataModulAdressbuch(Controller),
            "Parteien" => new DataModulPartei(Controller),
            "SOLRITO" => new DataModuleSolrito(Controller),
            "AGWR" => new DMAgwr(Controller),
            _ => null,
        };
    }
}
