/*
 * Loads the company records once at construction, keyed by their short Bezeichnung, turns each
 * into a Zugangsdaten entry, and resolves the PDF and debug directories from the device
 * configuration. DataModuleInk reads company data, credentials and paths through the IInkStamm
 * members here. StoreFirmaSettings writes one company and then reloads both the record list and
 * the dictionary, so records obtained earlier from GetFirma are replaced by fresh instances. The
 * debug path is handed out only after SetDebug(true).
 */
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace INK.Engine;

public class DataModulInkStamm : DataModulBase, IInkStamm, IDataModul
{
    private RecordList<RecordFirma>? firmen;
    private string? pdfPath;
    private string? debugPath;
    private bool isDebugging;
    /// <summary>
    /// Keyed by Bezeichnung. Dictionary.Add throws on a duplicate key, and during construction that
    /// exception lands in the catch, which leaves the dictionary empty.
    /// </summary>
    private readonly Dictionary<short, Zugangsdaten> listezugangsdaten = new();
    public DataModulInkStamm(DbController cont) : base(cont)
    {
        try
        {
            LoadPdfPath();
            LoadZugangsdaten();
        }
        catch (Exception)
        {
            // Any load error leaves the company list empty instead of failing construction;
            // GetFirma then returns null because the record list may still be null.
            listezugangsdaten.Clear();
        }
    }

    private void LoadZugangsdaten()
    {
        TableDescription td = TableFactoryINK.GetTableFirma();
        td.SqlOrder = "ORDER BY Bezeichnung";
        firmen = new RecordList<RecordFirma>(DbConn, td);
        // The record list is replaced on every call, so GetFirma always searches the most recent
        // load.
        firmen.Load();
        listezugangsdaten.Clear();
        foreach (RecordFirma f in firmen)
        {
            listezugangsdaten.Add(f.Bezeichnung, new Zugangsdaten(DevInfo.DbLoader.DbVersion.Land, f.Eibuser, f.Eibpasswort, f.Betriebnr, f.Titelname, f.Anschrift));
        }
    }

    public string Version { get; set; }

    public int Skontotage { get; set; }

    public string PauschalText { get; set; }

    public List<short> GetFirmenliste
    {
        get
        {
            return listezugangsdaten.Keys.ToList();
        }   
    }

    public Zugangsdaten GetZugangsdaten(short firma)
    {
        // Uses the indexer, so an unknown company number throws KeyNotFoundException instead of
        // returning null.
        return listezugangsdaten[firma];
    }

    public RecordFirma GetFirma(short firmaNr)
    {
        // Yields null both when no record matches and when the list was never loaded; the
        // null-forgiving operator only silences the compiler.
        return firmen?.FirstOrDefault(p => firmaNr.Equals(p.Bezeichnung))!;
    }

    public bool StoreFirmaSettings(QuaneNo.Records.RecordFirma firma)
    {
        bool result = false;
        using (IDataConnection con = DbConn.OpenDataConnection())
        {
            using (IDataTransaction trans = con.GetDataTransaction(false))
            {
                result = trans.PostUpdates(firma);
            }
        }
        // The reload runs whether or not the update succeeded, so the cached list and credentials
        // reflect the database afterwards. An exception from the reload reaches the caller here,
        // unlike in the constructor.
        LoadZugangsdaten();
        return result;
    }

    /// <summary>
    /// Gets the path string, where the PDF files should be stored.
    /// </summary>
    public string? PdfPath
    {
        get { return pdfPath; }
    }

    /// <summary>
    /// Set debug states
    /// </summary>
    /// <param name="inDebug">Debugging state</param>
    public void SetDebug(bool inDebug)
    {
        isDebugging = inDebug;
    }

    /// <summary>
    /// Gets the path to store debug xml files.
    /// </summary>
    public string? DebugPath
    {
        get
        {
            string? LoadDebugPath()
            {
                try
                {
                    debugPath = Path.Combine(Controller.DevInfo.Config.DataPath, "ERR");
                    if (!Directory.Exists(debugPath))
                    {
                        Directory.CreateDirectory(debugPath);
                    }
                }
                catch
                {
                    // If the ERR directory cannot be resolved or created, this fixed fallback is
                    // returned without checking that it exists.
                    debugPath = "C:\\Temp";
                }
                return debugPath;
            }
            // Returns null whenever debugging is off. Otherwise the first call resolves and caches
            // the path, unless LoadPdfPath has already filled debugPath.
            return isDebugging ? (debugPath ?? LoadDebugPath()) : null;
        }
    }

    public string SerialKey { get; set; }

    /// <summary>
    /// Loads the path to save PDF files.
    /// </summary>
    private void LoadPdfPath()
    {
        if (Controller.DevInfo.Config is not IPdfConfiguration)
        {
            // With a configuration that does not implement IPdfConfiguration, both pdfPath and
            // debugPath stay null; RemoveRechnungenOhnePdf then discards every invoice.
            return;
        }
        pdfPath = Path.Combine(((IPdfConfiguration)Controller.DevInfo.Config).PdfPfad, "INKASSO");
        if (!Directory.Exists(pdfPath))
        {
            Directory.CreateDirectory(pdfPath);
        }

        debugPath = Path.Combine(Controller.DevInfo.Config.DataPath, "ERR");
        if (!Directory.Exists(debugPath))
        {
            Directory.CreateDirectory(debugPath);
        }
    }
}
