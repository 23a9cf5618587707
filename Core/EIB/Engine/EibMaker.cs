/*
 * Chooses between two invoice formats by DbInfo.Land: a nonzero value builds the EIB61 file and
 * gets an EibService, while zero builds a FatturaPA file and gets null instead of a service.
 */
using BraneRa;
using System;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using EIB.Engine.Interfaces;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace EIB.Engine;

internal class EibMaker
{
    private readonly bool oesterreich;

    public EibMaker(DbInfo dbInfo)
    {
        oesterreich = dbInfo.Land != 0;
    }

    public IEibInvoiceTypes CreateEibFile(string groupName, RecordRechnung rechnung, IEibStamm eibStamm)
    {
        try
        {
            return oesterreich ? EIB61.EibCreator.CreateEibFile(groupName, rechnung, eibStamm) :
                FatturaPA.FatturaCreator.CreateEibFile(groupName, rechnung, eibStamm);
        }
        catch (Exception ex)
        {
            // On failure the invoice carries the message with Eibstatus 1, the exception goes to
            // the shared ErrorList, and the caller receives null.
            rechnung.Eibmessage = ex.Message;
            rechnung.Eibstatus = 1;
            SingletonProvider<ErrorList>.Instance.Add(ex);
            return null;
        }
    }

    public EibService CreateEibService(IEibStamm eibStamm)
    {
        return oesterreich ? new EibService(eibStamm) : null;
    }
}
