/*
 * Acts as the IHclGizmo for a third installation database service. Write operations stamp their
 * request with versionInfo, log it through StoreXmlDebugData, send it and log the response. The
 * search passes the caller's request on unchanged. Connect has to run before the calls, since only
 * it fills in the credentials. In the ReadOnly and SolritoReadOnly modes the write operations
 * return null without contacting the service. The change list is fetched in pages of 500 through
 * an offset, and record checks use HclCheckSbg.
 */
using SOLRITO.Engine.SolritoChecker;
using static SOLRITO.Engine.SolritoClients.SolritoBase;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefSbg;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using MeldaVex.GZip;
using System;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace SOLRITO.Engine;

/// <summary>
/// Salzburg client for API 2.0 with Digest authentication. The service client is built in the
/// constructor and rebuilt by Connect when the district changes; Connect then sets its credentials.
/// </summary>
public class HclSbg : IHclGizmo
{
    /// <summary>
    /// Key for CryptoService in Decrypt, which turns the stored password into the one sent to the
    /// service.
    /// </summary>
    private const string KO_PWLICENCE = "<PASSWORD_DECRYPTION_KEY>";
    /// <summary>
    /// Set only at the end of a successful Connect; its Kehrgebiet decides whether the client is
    /// reused.
    /// </summary>
    private Zugangsdaten currentlyConnected;
    private readonly string debugPath;
    /// <summary>
    /// Debug file counter, pre-incremented so numbering starts at 1.
    /// </summary>
    private int cnt;
    /// <summary>
    /// Exists from construction; Connect may replace it with a fresh instance.
    /// </summary>
    private HeizungsDatenbankApiRfkPortTypeClient solritoClient;
    /// <summary>
    /// Client name and version attached to each write request.
    /// </summary>
    private readonly clientType versionInfo;
    private SolritoClients.SolritoBase.DebugModeType debugMode = SolritoClients.SolritoBase.DebugModeType.Off;

    public HclSbg(string version, string debugPath, bool istSpielwiese)
    {
        this.debugPath = debugPath;
        versionInfo = new clientType();
        InitalizeVersion(version);

        // The same flag picks the binding addresses and the endpoint below, so both refer to the
        // same system.
        var binding = SolritoBindingFactory.Create(istSpielwiese,
            "https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/",
            "https://sbg.heizungsdatenbank.net/api/rfk/2.0/",
            System.Net.AuthenticationSchemes.Digest);
        
        var endpointAddress = new EndpointAddress(SolritoEndpoint.Address(istSpielwiese
            ? "https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/"
            : "https://sbg.heizungsdatenbank.net/api/rfk/2.0/"));
        solritoClient = new HeizungsDatenbankApiRfkPortTypeClient(binding, endpointAddress);
    }

    public void SetDebugMode(SolritoClients.SolritoBase.DebugModeType debugmode)
    {
        debugMode = debugmode;
    }
    
    public bool CheckRecord(RecordKessel d)
    {
        return new HclCheckSbg().CheckRecord(d);
    }
    
    public Zugangsdaten Connect(Zugangsdaten zugangsdaten)
    {
        if (currentlyConnected != null)
        {
            // With the same district, nothing changes, including the credentials, even if the new
            // user differs.
            if (currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet))
            {
                return currentlyConnected;
            }
            // A different district closes the client and creates a new one on the same binding and
            // address, so the previous district's credentials do not carry over. Example: district
            // 3, then district 4, closes the first client. The very first Connect skips this and
            // uses the constructor's client.
            if (solritoClient != null)
            {
                var endpoint = solritoClient.Endpoint;
                solritoClient.Close();
                solritoClient = new HeizungsDatenbankApiRfkPortTypeClient(endpoint.Binding, endpoint.Address);
            }
        }

        if (solritoClient == null)
        {
            return null;
        }
        // A null return means no credentials could be applied.
        if (solritoClient.ClientCredentials == null)
        {
            return null;
        }
        
        solritoClient.ClientCredentials.HttpDigest.ClientCredential.UserName = zugangsdaten.User;
        solritoClient.ClientCredentials.HttpDigest.ClientCredential.Password = Decrypt(zugangsdaten.Password);
        // Mono's http channel answers Digest (as Basic) with the UserName credentials only.
        solritoClient.ClientCredentials.UserName.UserName = zugangsdaten.User;
        // Copies the already decrypted password instead of decrypting it a second time.
        solritoClient.ClientCredentials.UserName.Password = solritoClient.ClientCredentials.HttpDigest.ClientCredential.Password;
        
        // Stored last, so an earlier null return leaves the previous connection data in place.
        currentlyConnected = zugangsdaten;
        return currentlyConnected;
    }

    /// <summary>
    /// In ReadOnly and SolritoReadOnly mode, the request is logged but not sent, and null is returned
    /// instead of a fake success. Callers must handle null.
    /// </summary>
    public async Task<IAbgasmessungResponse> Abgasmessung(IAbgasmessungRequest req)
    {
        // r and req are the same object when the cast succeeds, so the stamp set through req shows
        // in the logged r and in the request sent.
        var r = req as abgasmessungRequest;
        req.client = versionInfo;

        StoreXmlDebugData(r, "Abgasmessung_Request");
        if (debugMode == SolritoClients.SolritoBase.DebugModeType.ReadOnly || debugMode == SolritoClients.SolritoBase.DebugModeType.SolritoReadOnly)
        {
            return null;
        }
        var response = await solritoClient.abgasmessungAsync(r);
        var result = response.abgasmessungResponse;
        StoreXmlDebugData(result, "Abgasmessung_Response");
        return result;
    }
    
    public async Task<IAnlageSpeichernResponse> AnlageSpeichern(IAnlageType anlage)
    {
        // Only a generated anlageSpeichernRequest passed as IAnlageType is accepted. Any other
        // object is logged under an InternalError name and gets null, without a service call.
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
            return null;
        }        

        var result = await solritoClient.anlageSpeichernAsync(r);
        var response = result.anlageSpeichernResponse;
        StoreXmlDebugData(response, "AnlageSpeichern_Response");
        return response;
    }

    public async Task<IAnlageDatenblattSpeichernResponse> AnlageDatenblattSpeichern(IAnlageDatenblattSpeichernRequest req)
    {
        req.client = versionInfo;
        // The cast result goes to the service while the log takes req; they are the same object
        // when the cast succeeds.
        var r = req as anlageDatenblattSpeichernRequest;
        StoreXmlDebugData(req, "AnlageDatenblattSpeichern_Request");

        if (debugMode == SolritoClients.SolritoBase.DebugModeType.ReadOnly || debugMode == SolritoClients.SolritoBase.DebugModeType.SolritoReadOnly)
        {
            return null;
        }        
        
        var result = await solritoClient.anlageDatenblattSpeichernAsync(r);
        var response = result.anlageDatenblattSpeichernResponse;
        StoreXmlDebugData(response, "AnlageDatenblattSpeichern_Response");
        return response;
    }

    /// <summary>
    /// Passes the caller's request as is, without the client stamp, and returns the raw response,
    /// failures included.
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
    /// returns the first match, such as anlage[0] of two.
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
        // Built outside the try, so only the logging and the service call are guarded; the request
        // carries both the installation number and the district.
        var request = new anlageDatenblattRequest { anlagennummer = anlagennummer, kehrgebiet = kehrgebiet };
        try
        {
            StoreXmlDebugData(request, "AnlageDatenblatt_Request");
            var res = await solritoClient.anlageDatenblattAsync(request);
            var result = res.anlageDatenblattResponse;
            StoreXmlDebugData(result, "AnlageDatenblatt_Response");
            return result;
        }
        catch (Exception ex)
        {
            // Joins the exception chain into one line such as "outer -> inner" and logs it as an
            // XML string when debug is on; the caller receives null.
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
        // Pages through the change list: offset is blockNr times 500, formatted with the invariant
        // culture. Example: blockNr 3 gives offset "1500", and blockNr 0 gives "0".
        var updatesReq = new updatesRequest
        {
            offset = (blockNr * 500).ToString(CultureInfo.InvariantCulture),
            zeitpunkt = abDatum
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
        // The nogis response is returned as IUpdatesResponse, which it implements.
        var result = (await solritoClient.nogisAsync(nogisReq)).nogisResponse;
        StoreXmlDebugData(result, "NoGis_Response");
        return result;
    }
    /// <summary>
    /// Creates a new CryptoService per call; Connect calls this once per new district.
    /// </summary>
    private string Decrypt(string pw)
    {
        var crypto = new CryptoService(KO_PWLICENCE);
        var result = crypto.Decrypt(pw);
        return result;
    }
    
    private void InitalizeVersion(string version)
    {
        // Sets a fixed client name plus the version passed to the constructor.
        versionInfo.Value = "Winchim";
        versionInfo.version = version;
    }
    
    private void StoreXmlDebugData(object req, string name)
    {
        if (debugMode == SolritoClients.SolritoBase.DebugModeType.Off)
        {
            return;
        }
        
        // The debug folder is created on the first write.
        if (!System.IO.Directory.Exists(debugPath))
        {
            System.IO.Directory.CreateDirectory(debugPath);
        }
        var ser = new XmlSerializer(req.GetType());
        // The writer is disposed at the end of the method, which flushes the file. Names run
        // SOLRITO_1_..., SOLRITO_2_... per instance.
        using var sw = new System.IO.StreamWriter(System.IO.Path.Combine(debugPath, $"SOLRITO_{++cnt}_{name}") + ".xml");
        ser.Serialize(sw, req);
    }
    
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~HclSbg()
    {
        Dispose(false);
    }

    /// <summary>
    /// Only an explicit Dispose closes the client; the finalizer path leaves managed objects alone.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            solritoClient?.Close();
        }
    }
}
