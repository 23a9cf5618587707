/*
 * Acts as the IHclGizmo for a second installation database service with Basic authentication,
 * using test or production endpoints depending on the spielwiese flag. Connect builds the client
 * and sets the decrypted credentials, and only the two installation lookups use that client. Both
 * lookups log their request and response through StoreXmlDebugData when debug mode is on. All
 * other service operations complete at once with null, so callers must handle a null result for
 * them.
 */
using SOLRITO.Engine.SolritoChecker;
using static SOLRITO.Engine.SolritoClients.SolritoBase;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefOoe;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using MeldaVex.GZip;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace SOLRITO.Engine;

public class HclOoe : IHclGizmo
{
    /// <summary>
    /// Key given to CryptoService in Decrypt to decrypt the stored password.
    /// </summary>
    private const string KO_PWLICENCE = "<PASSWORD_DECRYPTION_KEY>";
    /// <summary>
    /// Holds the last accepted credentials; a Connect with the same Kehrgebiet returns them without
    /// building a new client.
    /// </summary>
    private Zugangsdaten currentlyConnected;
    private readonly string debugPath;
    /// <summary>
    /// Debug file counter, pre-incremented per written file.
    /// </summary>
    private int cnt;
    /// <summary>
    /// Set by Connect and dereferenced by the lookups, so Connect has to run before them.
    /// </summary>
    private HeizungsDatenbankApiRfkPortTypeClient solritoClient;
    private SolritoClients.SolritoBase.DebugModeType debugMode = SolritoClients.SolritoBase.DebugModeType.Off;
    /// <summary>
    /// Fixed at construction; chooses test or production addresses in Connect.
    /// </summary>
    private readonly bool spielwiese;

    /// <summary>
    /// Stores the debug folder and the endpoint flag; no service client exists until Connect.
    /// </summary>
    public HclOoe(string version, string debugPath, bool istSpielwiese)
    {
        this.debugPath = debugPath;
        InitalizeVersion(version);
        spielwiese = istSpielwiese;
    }

    public void SetDebugMode(SolritoClients.SolritoBase.DebugModeType debugmode)
    {
        debugMode = debugmode;
    }
    
    public bool CheckRecord(RecordKessel d)
    {
        return new HclCheckNoe().CheckRecord(d);
    }
    
    /// <summary>
    /// Example: Connect with district 5, then district 5 again, keeps the first client and
    /// credentials. A later call with district 6 builds a fresh client with the new user and
    /// decrypted password.
    /// </summary>
    public Zugangsdaten Connect(Zugangsdaten zugangsdaten)
    {
        if (currentlyConnected != null)
        {
            if (currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet))
            {
                return currentlyConnected;
            }
        }
        
        currentlyConnected = zugangsdaten;

        // The flag picks both this endpoint and the address the binding factory uses, keeping the
        // two consistent.
        string url = spielwiese ? "https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/" : "https://ooe.anlagendatenbank.net/api/rfk/3.0/";

        string username = currentlyConnected.User;
        string pw = Decrypt(currentlyConnected.Password);

        var binding = SolritoBindingFactory.Create(spielwiese,
            "https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/",
            "https://ooe.anlagendatenbank.net/api/rfk/3.0/",
            System.Net.AuthenticationSchemes.Basic);
        
        solritoClient = new HeizungsDatenbankApiRfkPortTypeClient(binding, new EndpointAddress(SolritoEndpoint.Address(url)));
        // A null return signals that no credentials could be set.
        if (solritoClient.ClientCredentials == null)
        {
            return null;
        }

        solritoClient.ClientCredentials.UserName.UserName = username;
        solritoClient.ClientCredentials.UserName.Password = pw;

        return currentlyConnected;
    }

    /// <summary>
    /// Sends the caller's request as is and returns the raw response, unsuccessful ones included.
    /// </summary>
    public async Task<IAnlageResponse> SolritoAnlageSuchenAsync(IAnlageRequest req)
    {
        StoreXmlDebugData(req, "Anlage_Request");
        var r = req as anlageRequest;
        var response = await solritoClient.anlageAsync(r);
        var result = response.anlageResponse;
        StoreXmlDebugData(result, "Anlage_Response");
        return result;
    }

    /// <summary>
    /// Returns null for a missing response, success false, or a missing or empty list; otherwise it
    /// returns only the first installation.
    /// </summary>
    public async Task<IAnlageType> GetAnlage(string anlagennummer, string kehrgebietnr)
    {
        var anlageRequest = new anlageRequest { kehrgebiet = kehrgebietnr, anlagennummer = anlagennummer };
        StoreXmlDebugData(anlageRequest, "Anlage_Request");
        var res = await solritoClient.anlageAsync(anlageRequest);
        var result = res.anlageResponse;
        StoreXmlDebugData(result, "Anlage_Response");
        if (result == null)
        {
            return null;
        }
        if (!result.success)
        {
            return null;
        }
        if (result.anlage == null || !result.anlage.Any())
        {
            return null;
        }
        return result.anlage[0];
    }
    
    // The OÖ service offers the installation search, addresses and the building register only:
    // saving installations, data sheets, measurements and change lists have no operation there,
    // so these answer with no response.
    public Task<IAnlageSpeichernResponse> AnlageSpeichern(IAnlageType anlage) => Task.FromResult<IAnlageSpeichernResponse>(null);

    public Task<IAnlageDatenblattResponse> AnlageDatenblatt(string anlagennummer, string kehrgebiet) => Task.FromResult<IAnlageDatenblattResponse>(null);

    public Task<IAnlageDatenblattSpeichernResponse> AnlageDatenblattSpeichern(IAnlageDatenblattSpeichernRequest req) => Task.FromResult<IAnlageDatenblattSpeichernResponse>(null);

    public Task<IAbgasmessungResponse> Abgasmessung(IAbgasmessungRequest req) => Task.FromResult<IAbgasmessungResponse>(null);

    public Task<IUpdatesResponse> Updates(DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse) => Task.FromResult<IUpdatesResponse>(null);

    public Task<IUpdatesResponse> NoGis(DateTime abDatum) => Task.FromResult<IUpdatesResponse>(null);

    /// <summary>
    /// Nothing happens for a null destination, and a source of another type arrives at CopyFrom as
    /// null.
    /// </summary>
    public void CopyStandort(IStandortType destStandort, IStandortType sourceStandort)
    {
        destStandort?.CopyFrom(sourceStandort as standortType);
    }
    
    /// <summary>
    /// Builds a new CryptoService for each decryption.
    /// </summary>
    private string Decrypt(string pw)
    {
        var crypto = new CryptoService(KO_PWLICENCE);
        var result = crypto.Decrypt(pw);
        return result;
    }
    
    private void InitalizeVersion(string version)
    {
    }

    /// <summary>
    /// Does nothing when debug mode is Off. One counter per instance numbers the files, so the
    /// SOLRITO_n prefixes follow call order.
    /// </summary>
    private void StoreXmlDebugData(object req, string name)
    {
        if (debugMode == SolritoClients.SolritoBase.DebugModeType.Off)
        {
            return;
        }
        
        if (!System.IO.Directory.Exists(debugPath))
        {
            System.IO.Directory.CreateDirectory(debugPath);
        }
        // Serialization uses the runtime type, so req must not be null.
        var ser = new XmlSerializer(req.GetType());
        // The pre-increment gives the first file number 1. The writer is disposed, and the file
        // flushed, when the method returns.
        using var sw = new System.IO.StreamWriter(System.IO.Path.Combine(debugPath, $"SOLRITO_{++cnt}_{name}") + ".xml");
        ser.Serialize(sw, req);
    }
    
    /// <summary>
    /// Closes the client and stops the finalizer from running later.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~HclOoe()
    {
        Dispose(false);
    }

    /// <summary>
    /// The finalizer path leaves the client alone; only Dispose() closes it.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            solritoClient?.Close();
        }
    }
}
