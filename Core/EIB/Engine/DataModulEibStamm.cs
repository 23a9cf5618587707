/*
 * Loads per-firm portal access data and resolves the folders for invoice PDFs and debug output.
 * The constructor creates the folders, then loads all firm records ordered by Bezeichnung into a
 * list and into a map keyed by Bezeichnung. StoreFirmaSettings saves one firm in its own
 * transaction and reloads both, so later lookups see the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EIB.Engine.Interfaces;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using TablesEnhanced = QuaneNo.Records.TablesEnhanced;

namespace EIB.Engine;

public class DataModulEibStamm : DataModulBase, IEibStamm
{
    private readonly Dictionary<short, Zugangsdaten> listezugangsdaten = [];

    private RecordList<RecordFirma> firmen;
    private string pdfPath;

    private bool isDebugging;
    private string debugPath;

    public DataModulEibStamm(DbController cont) : base(cont)
    {
        // If anything throws here, the access map is emptied, so GetFirmenliste returns an empty
        // list and GetZugangsdaten throws for every firm; a failure in LoadPdfPath also skips
        // loading firms.
        try
        {
            LoadPdfPath();
            LoadZugangsdaten();
        }
        catch (Exception)
        {
            listezugangsdaten.Clear();
        }
    }

    private void LoadZugangsdaten()
    {
        var desc = TablesEnhanced.TableFactoryWinchim.GetTableFirma();
        desc.SqlOrder = "ORDER BY Bezeichnung";
        firmen = new RecordList<RecordFirma>(DbConn, desc);
        firmen.Load();
        listezugangsdaten.Clear();
        foreach (RecordFirma row in firmen)
        {
            // Bezeichnung is the key, so two firms with the same value make Add throw an
            // ArgumentException.
            listezugangsdaten.Add(row.Bezeichnung, new Zugangsdaten(DevInfo.DbLoader.DbVersion.Land, 
                row.Eibuser, row.Eibpasswort, row.Betriebnr, 
                row.Titelname, row.Anschrift));
        }
    }

    public string Version { get; set; }

    public int Skontotage { get; set; }

    public string PauschalText { get; set; }

    public bool AttachmentRequired { get; set; }

    public List<short> GetFirmenliste { get { return [.. listezugangsdaten.Keys]; } }

    public Zugangsdaten GetZugangsdaten(short firma)
    {
        // An unknown firm throws KeyNotFoundException from the dictionary indexer.
        return listezugangsdaten[firma];
    }

    public RecordFirma GetFirma(short firmaNr)
    {
        return firmen.FirstOrDefault(p => firmaNr.Equals(p.Bezeichnung));
    }

    public bool StoreFirmaSettings(RecordFirma firma)
    {
        var result = false;
        using (var conn = DbConn.OpenDataConnection())
        {
            using (var trans = conn.GetDataTransaction())
            {
                result = trans.PostUpdates(firma);
            }
        }
        LoadZugangsdaten();
        return result;
    }

    public string PdfPath { get { return pdfPath; } }

    /// <summary>
    /// Null unless SetDebug(true) was called; EibService copies this value once when it is
    /// constructed, so the flag has to be set before that.
    /// </summary>
    public string DebugPath { get { return isDebugging ? debugPath : null; } }

    public void SetDebug(bool inDebug)
    {
        isDebugging = inDebug;
    }

    private void LoadPdfPath()
    {
        // The user property ERECHNUNG wins; when it is missing or empty the folder falls back to
        // DataPath plus EIB, e.g. DataPath C:\Data gives C:\Data\EIB.
        pdfPath = Controller.DevInfo.Config.GetUserProperty("ERECHNUNG")?.ToString();
        if (string.IsNullOrEmpty(pdfPath))
        {
            pdfPath = System.IO.Path.Combine(Controller.DevInfo.Config.DataPath, "EIB");
        }
        if (!System.IO.Directory.Exists(pdfPath))
        {
            System.IO.Directory.CreateDirectory(pdfPath);
        }
        debugPath = System.IO.Path.Combine(Controller.DevInfo.Config.DataPath, "ERR");
        if (!System.IO.Directory.Exists(debugPath))
        {
            System.IO.Directory.CreateDirectory(debugPath);
        }
    }
}
