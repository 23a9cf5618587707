/*
 * Chooses the emission limit handler from dbInfo.Land and creates a new one on each call. Land 3
 * and 10 share the Sbg handler, and any unlisted value gets the base EmissionGrenzHandler.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.CalcHandler;

public static class FactoryLand
{
    public static EmissionGrenzHandler GetEmissionGrenzHandler(IKessel eRec, DbInfo dbInfo)
    {
        return dbInfo.Land switch
        {
            1 => new EmissionGrenzHandlerNoe(eRec),
            7 => new EmissionGrenzHandlerStmk(eRec),
            2 => new EmissionGrenzHandlerOoe(eRec),
            6 => new EmissionGrenzHandlerBgld(eRec),
            3 => new EmissionGrenzHandlerSbg(eRec),
            10 => new EmissionGrenzHandlerSbg(eRec),
            0 => new EmissionGrenzHandlerItalien(eRec),
            _ => new EmissionGrenzHandler(eRec)
        };
    }
}
