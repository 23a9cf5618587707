/*
 * Maps a module name to a new data module bound to the controller: "Optionen", "EibStamm" and
 * "EIB" each get a fresh instance, and any other name yields null.
 */
using LorleVel;
using MeldaVex.DBLoader;

namespace EIB.Engine;

public class EibDataProvider : DataModulProviderBase
{
    public EibDataProvider(DbController controller) : base(controller)
    {
    }

    public override IDataModul CreateDataModul(string moduleName)
    {
        return moduleName switch
        {
            "Optionen" => new DataModulOptionen(Controller),
            "EibStamm" => new DataModulEibStamm(Controller),
            "EIB" => new DataModuleEib(Controller),
            _ => null,
        };
    }
}
