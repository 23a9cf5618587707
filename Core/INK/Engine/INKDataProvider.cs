/*
 * Maps module names to new data module instances, each built with the provider's controller.
 */
using System;
using INK.Engine;
using LorleVel;
using MeldaVex.DBLoader;

namespace INK.Engine
{
    //--------------------------------------------------------
    public class InkDataProvider : DataModulProviderBase
    {
        public InkDataProvider(DbController controller)
            : base(controller)
        {

        }
        //--------------------------------------------------------
        public override IDataModul CreateDataModul(String moduleName)
        {
            // Matching is exact and case-sensitive, so "ink" or an unknown name falls to the
            // default and returns null.
            switch (moduleName)
            {
                case "Optionen": return new DataModulOptionen(Controller);
                case "InkStamm": return new DataModulInkStamm(Controller);
                case "INK": return new DataModuleInk(Controller);
                default: return null;
            }
        }
    }
}
