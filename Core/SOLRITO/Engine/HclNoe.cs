/*
 * Talks to an installation database service through a WCF SOAP client with Basic authentication,
 * using test or production endpoints depending on the spielwiese flag. Connect must run first,
 * because it builds solritoClient and sets the decrypted credentials, and every service call
 * dereferences that client. Each service operation logs its request, sends it, logs the response
 * and returns the generated response through an interface type. The three write operations first
 * stamp the request with versionInfo. In the two read-only modes they return a made-up success
 * instead of calling the service. StoreXmlDebugData, the shared counter cnt and debugMode decide
 * which XML files land in the debug folder.
 */
using SOLRITO.Engine.SolritoChecker;
using static SOLRITO.Engine.SolritoClients.SolritoBase;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefNoe;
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

public class HclNoe : IHclGizmo
{
    /// <summary>
    /// Key given to CryptoService in Decrypt to decrypt the password stored in Zugangsdaten.
    /// </summary>
    private const string KO_PWLICENCE = "<PASSWORD_DECRYPTION_KEY>";
    /// <summary>
    /// Holds the credentials from the last Connect; its Kehrgebiet decides whether a later Connect
    /// reuses the current client.
    /// </summary>
    private Zugangsdaten currentlyConnected;
    private readonly string debugPath;
    /// <summary>
    /// Per-instance debug file counter; it is pre-incremented, so the first file gets number 1.
    /// </summary>
    private int cnt;
    /// <summary>
    /// Stays null until Connect runs, so any operation that reaches the service before that fails
    /// on this null reference.
    /// </summary>
    private HeizungsDatenbankApiRfkPortTypeClient? solritoClient;
    /// <summary>
    /// Client name and version sent with every write request; InitalizeVersion fills it once in the
    /// constructor.
    /// </summary>
    private readonly clientType versionInfo;
    private SolritoClients.SolritoBase.DebugModeType debugMode = SolritoClients.SolritoBase.DebugModeType.Off;
    /// <summary>
    /// When true, Connect selects the test endpoint; otherwise it selects production.
    /// </summary>
    private bool spielwiese;

    public HclNoe(string version, string debugPath, bool istSpielwiese)
    {
        this.debugPath = debugPath;
        // Must exist before InitalizeVersion, which writes into its fields.
        versionInfo = new clientType();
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

    public Zugangsdaten Connect(Zugangsdaten zugangsdaten)
    {
        // With the same district as the live connection, the existing client and credentials stay,
        // even if the new user or password differ. For example, two calls with district 12 build
        // one client, and a later call with district 13 builds a new one.
        if (currentlyConnected != null)
        {
            if (currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet))
            {
                return currentlyConnected;
            }
        }
        
        currentlyConnected = zugangsdaten;

        // The same flag also picks the address given to the binding factory below, so the binding
        // and the endpoint refer to the same system.
        string url = spielwiese ? "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/" : "https://noe.anlagendatenbank.net/api/rfk/3.0/";

        string username = currentlyConnected.User;
        string pw = Decrypt(currentlyConnected.Password);

        // With Basic authentication, the user name and password set below travel with each
        // request.
        var binding = SolritoBindingFactory.Create(spielwiese,
            "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/",
            "https://noe.anlagendatenbank.net/api/rfk/3.0/",
            System.Net.AuthenticationSchemes.Basic);

        solritoClient = new HeizungsDatenbankApiRfkPortTypeClient(binding, new EndpointAddress(SolritoEndpoint.Address(url)));
        
        // A null return tells the caller that no credentials could be set on the client.
        if (solritoClient.ClientCredentials == null)
        {
            return null;
        }

        solritoClient.ClientCredentials.UserName.UserName = username;
        solritoClient.ClientCredentials.UserName.Password = pw;

        return currentlyConnected;
    }

    /// <summary>
    /// In ReadOnly and SolritoReadOnly mode, the request is still written to the debug folder but never
    /// sent. Instead, a fake success is returned with "DEBUGGING" as the error description and the
    /// request's anlagennummer.
    /// </summary>
    public async Task<IAbgasmessungResponse> Abgasmessung(IAbgasmessungRequest req)
    {
        // Stamped before logging, so the debug file shows the request as it would be sent.
        req.client = versionInfo;
        StoreXmlDebugData(req, "Abgasmessung_Request");

        if (debugMode == SolritoClients.SolritoBase.DebugModeType.ReadOnly || debugMode == SolritoClients.SolritoBase.DebugModeType.SolritoReadOnly)
        {
            return new abgasmessungResponse
            {
                success = true,
                error = new errorType { description = "DEBUGGING" },
                anlagennummer = req.anlagennummer
            };
        }
        
        // The generated client needs the concrete abgasmessungRequest; any other implementation of
        // the interface becomes null here and is passed on as null.
        var r = req as abgasmessungRequest;
        var res = await solritoClient.abgasmessungAsync(r);
        var result = res.abgasmessungResponse;
        StoreXmlDebugData(result, "Abgasmessung_Response");
        return result;
    }
    
    public async Task<IAnlageSpeichernResponse> AnlageSpeichern(IAnlageType anlage)
    {
        // Callers must pass the generated anlageSpeichernRequest typed as IAnlageType. Anything
        // else is logged under an InternalError name and answered with null, without a service
        // call.
        var r = anlage as anlageSpeichernRequest;
        if (r == null)
        {
            StoreXmlDebugData(anlage, "AnlageSpeichern_Request_InternalError");
            return null;
        }
        r.client = versionInfo;
        StoreXmlDebugData(r, "AnlageSpeichern_Request");

        if (debugMode == SolritoClients.SolritoBase.DebugModeType.ReadOnly || debugMode == SolritoClients.SolritoBase.DebugModeType.SolritoReadOnly)
        {
            // The fake result echoes the input as anlage only if it is an anlageType; otherwise
            // anlage is null.
            return new anlageSpeichernResponse
            {
                success = true,
                error = new errorType { description = "DEBUGGING" },
                anlage = anlage as anlageType
            };
        }        
        
        var result = await solritoClient.anlageSpeichernAsync(r);
        var response = result.anlageSpeichernResponse;
        StoreXmlDebugData(response, "AnlageSpeichern_Response");
        return response;
    }

    public async Task<IAnlageDatenblattSpeichernResponse> AnlageDatenblattSpeichern(IAnlageDatenblattSpeichernRequest req)
    {
        req.client = versionInfo;

        // The cast result goes to the service and into the fake response, while the log uses the
        // interface reference. Both point to the same object when the cast succeeds.
        var r = req as anlageDatenblattSpeichernRequest;
        StoreXmlDebugData(req, "AnlageDatenblattSpeichern_Request");

        if (debugMode == SolritoClients.SolritoBase.DebugModeType.ReadOnly || debugMode == SolritoClients.SolritoBase.DebugModeType.SolritoReadOnly)
        {
            return new anlageDatenblattSpeichernResponse()
            {
                success = true,
                error = new errorType { description = "DEBUGGING" },
                anlagedatenblatt = r
            };
        }
        
        var result = await solritoClient.anlageDatenblattSpeichernAsync(r);
        var response = result.anlageDatenblattSpeichernResponse;
        StoreXmlDebugData(response, "AnlageDatenblattSpeichern_Response");
        return response;
    }

    /// <summary>
    /// Passes the caller's request unchanged, without the client stamp, and returns the raw
    /// response, failures included.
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
    /// Reduces the lookup to one installation: a missing response, success false, or a missing or
    /// empty list all give null. With success true and two matches, only anlage[0] is returned.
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

    public async Task<IAnlageDatenblattResponse> AnlageDatenblatt(string anlagennummer, string kehrgebiet)
    {
        // Any exception here, whether from logging or from the service call, is caught and turned
        // into a null result.
        try
        {
            var request = new anlageDatenblattRequest { anlagennummer = anlagennummer };
            StoreXmlDebugData(request, "AnlageDatenblatt_Request");
            var res = await solritoClient.anlageDatenblattAsync(request);
            var result = res.anlageDatenblattResponse;
            StoreXmlDebugData(result, "AnlageDatenblatt_Response");
            return result;
        }
        catch (Exception ex)
        {
            // Joins the whole exception chain into one line, such as "outer -> middle -> inner",
            // and writes it as an XML string. The file appears only when debug mode is not Off.
            string txt = ex.Message;
            var p = ex.InnerException;
            while (p != null) 
            {
                txt += " -> " + p.Message;
                p = p.InnerException;
            }
            StoreXmlDebugData(txt, "AnlagenDatenblatt-Response-Error");
            return null;
        }
    }

    public async Task<IUpdatesResponse> Updates(DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse)
    {
        // Sends the start timestamp together with the community, postal code and street codes as
        // filters.
        var updatesReq = new updatesRequest
        {
            zeitpunkt = abDatum,
            gemeindekennziffer = gemeinde,
            plz = plz,
            strassekennziffer = strasse
        };
        StoreXmlDebugData(updatesReq, "Updates_Request");
        var res = await solritoClient.updatesAsync(updatesReq);
        var result = res.updatesResponse;
        StoreXmlDebugData(result, "Updates_Response");
        return result;
    }

    public async Task<IUpdatesResponse> NoGis(DateTime abDatum)
    {
        var nogisReq = new nogisRequest
        {
            zeitpunkt = abDatum
        };
        StoreXmlDebugData(nogisReq, "NoGis_Request");
        // The nogis response implements IUpdatesResponse and is returned as that type.
        var result = (await solritoClient.nogisAsync(nogisReq)).nogisResponse;
        StoreXmlDebugData(result, "NoGis_Response");
        return result;
    }

    /// <summary>
    /// Returns the concrete generated response type rather than an interface.
    /// </summary>
    public async Task<agwrResponse> Agwr(string anlagennr)
    {
        var agwrReq = new agwrRequest
        {
            anlagennummer = anlagennr
        };
        StoreXmlDebugData(agwrReq, "Agwr_Request");
        var result = (await solritoClient.agwrAsync(agwrReq)).agwrResponse;
        StoreXmlDebugData(result, "Agwr_Response");
        return result;
    }
    
    public void CopyStandort(IStandortType destStandort, IStandortType sourceStandort)
    {
        // A null destination is skipped, and a source that is not this service's standortType
        // reaches CopyFrom as null.
        destStandort?.CopyFrom(sourceStandort as standortType);
    }
    
    private string Decrypt(string pw)
    {
        // A new CryptoService is created on every call; Connect calls this once per new district.
        var crypto = new CryptoService(KO_PWLICENCE);
        var result = crypto.Decrypt(pw);
        return result;
    }
    
    private void InitalizeVersion(string version)
    {
        // Sets a fixed client name plus the version string passed to the constructor.
        versionInfo.Value = "Winchim";
        versionInfo.version = version;
    }

    /// <summary>
    /// Does nothing when debug mode is Off. Files are numbered by a per-instance counter, such as
    /// SOLRITO_1_Anlage_Request.xml followed by SOLRITO_2_Anlage_Response.xml. This keeps call order and
    /// prevents overwrites within one instance. A new instance starts again at 1 in the same
    /// folder.
    /// </summary>
    private void StoreXmlDebugData(object req, string name)
    {
        if (debugMode == SolritoClients.SolritoBase.DebugModeType.Off)
        {
            return;
        }
        
        // The folder is created on first use, so the path need not exist at construction.
        if (!System.IO.Directory.Exists(debugPath))
        {
            System.IO.Directory.CreateDirectory(debugPath);
        }
        // Serializing by the runtime type captures the generated class's own fields; a null
        // argument would fail at GetType.
        var ser = new XmlSerializer(req.GetType());
        // The writer is disposed when the method ends, which flushes the file before the next
        // call.
        using var sw = new System.IO.StreamWriter(System.IO.Path.Combine(debugPath, $"SOLRITO_{++cnt}_{name}") + ".xml");
        ser.Serialize(sw, req);
    }
    
    public void Dispose()
    {
        // SuppressFinalize skips the finalizer once the client has been closed explicitly.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~HclNoe()
    {
        Dispose(false);
    }

    /// <summary>
    /// Only the explicit path closes the client. From the finalizer, other managed objects may
    /// already be gone, so it does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            solritoClient?.Close();
        }
    }
}
