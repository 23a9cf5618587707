/*
 * Wraps the generated SOAP client for one regional service. Each public call builds or casts a
 * request, dumps it to a numbered XML file when debug mode is not Off, sends it, dumps the
 * response and returns it. Connect supplies the Digest user and decrypted password that the
 * binding asks for, and it rebuilds the client when the Kehrgebiet changes. The write calls stamp
 * the shared version object on the request and send nothing in the two read-only debug modes. For
 * production, SolritoBindingFactory wraps the UTF-8 SOAP 1.1 text encoder in
 * NamespaceRewriteEncoder, which swaps the demo and production namespace values in both
 * directions.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static SOLRITO.Engine.SolritoClients.SolritoBase;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefStmk;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using MeldaVex.GZip;

namespace SOLRITO.Engine;

/// <summary>
/// Implementation of the interface to the webservice
/// of the heizungsdatenbank. It used the <see cref="IHclGizmo"/> for the implementation
/// </summary>
public class HclStmk : IHclGizmo, IHcl, IDisposable
{
    /// <summary>
    /// Our own used PW, we have to use it to decrypt the stored PW
    /// </summary>
    private const string KO_PWLICENCE = "<PW_LICENCE_KEY>";

    /// <summary>
    /// Credentials from the last successful Connect. Only their Kehrgebiet is compared to decide
    /// whether a later Connect can reuse the client.
    /// </summary>
    private Zugangsdaten currentlyConnected;
    private readonly string debugPath;
    /// <summary>
    /// Running count behind the numbers in debug file names. Every call of this instance shares it.
    /// </summary>
    private int cnt;
    /// <summary>
    /// Replaced by a new client on the same binding and address when Connect switches Kehrgebiet,
    /// and closed in Dispose.
    /// </summary>
    private HeizungsDatenbankApiRfkPortTypeClient solritoClient;
    /// <summary>
    /// Set once in the constructor and attached as client to each write request, so all of them
    /// share this one object.
    /// </summary>
    private readonly clientType versionInfo;
    /// <summary>
    /// Read at every call, so a change made through SetDebugMode applies from the next request on.
    /// </summary>
    private DebugModeType debugMode;

    public HclStmk(string version, string debugPath, bool istSpielwiese)
    {
        this.debugPath = debugPath;

        // The object must exist before InitalizeVersion fills its fields.
        versionInfo = new clientType();
        InitalizeVersion(version);

        // The endpoint address follows istSpielwiese, while the binding below gets both URLs and
        // uses them as XML namespace values for the rewrite.
        var webservice = istSpielwiese
            ? SolritoConstants.WEBSERVICE_STMK_DEMO
            : SolritoConstants.WEBSERVICE_STMK;

        // Digest authentication is fixed here. The factory picks plain http or https and decides
        // whether to add the namespace rewrite.
        var binding = SolritoBindingFactory.Create(
            istSpielwiese,
            SolritoConstants.WEBSERVICE_STMK_DEMO,
            SolritoConstants.WEBSERVICE_STMK,
            AuthenticationSchemes.Digest);
        var endpoint = new System.ServiceModel.EndpointAddress(SolritoEndpoint.Address(webservice));

        solritoClient = new HeizungsDatenbankApiRfkPortTypeClient(binding, endpoint);
    }

    public void SetDebugMode(DebugModeType debugmode)
    {
        debugMode = debugmode;
    }

    public bool CheckRecord(RecordKessel d)
    {
        // A fresh checker is made for each call, so no state carries over between records.
        return new SolritoChecker.HclCheckStmk().CheckRecord(d);
    }

    /// <summary>
    /// Connect to the SOLRITO WebService
    /// </summary>
    /// <param name="zugangsdaten"></param>
    /// <returns></returns>
    public Zugangsdaten? Connect(Zugangsdaten zugangsdaten)
    {
        // An earlier Connect exists, so either reuse it or rebuild the client for the new
        // credentials.
        if (currentlyConnected != null)
        {
            // Matching is by Kehrgebiet alone. A second Connect for the same Kehrgebiet with
            // another user or password returns the earlier credentials and leaves the client
            // untouched.
            if (currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet))
            {
                return currentlyConnected;
            }

            if (solritoClient != null)
            {
                // A WCF client's credentials become read-only once its channel has opened. A fresh
                // client on the same binding and address is therefore built to take the new user,
                // after Close ends the old one.
                var binding = solritoClient.Endpoint.Binding;
                var address = solritoClient.Endpoint.Address;
                solritoClient.Close();
                solritoClient = new HeizungsDatenbankApiRfkPortTypeClient(binding, address);
            }
        }

        // Returning null leaves currentlyConnected at its previous value.
        if (solritoClient == null) { return null; }
        if (solritoClient.ClientCredentials == null) { return null; }

        solritoClient.ClientCredentials.HttpDigest.ClientCredential.UserName = zugangsdaten.User;
        // Stored passwords are encrypted and are turned into plain text only when they are set on
        // the client.
        solritoClient.ClientCredentials.HttpDigest.ClientCredential.Password = Decrypt(zugangsdaten.Password);
        // Mono's http channel answers Digest (as Basic) with the UserName credentials only.
        solritoClient.ClientCredentials.UserName.UserName = zugangsdaten.User;
        // Copies the value decrypted just above instead of decrypting a second time.
        solritoClient.ClientCredentials.UserName.Password = solritoClient.ClientCredentials.HttpDigest.ClientCredential.Password;

        // Stored only after the credentials are in place, so a later Connect with this Kehrgebiet
        // skips all the steps above.
        currentlyConnected = zugangsdaten;
        return currentlyConnected;
    }

    /// <summary>
    /// Abgasmessung speichern
    /// </summary>
    /// <param name="req"></param>
    /// <returns></returns>
    public async Task<IAbgasmessungResponse> Abgasmessung(IAbgasmessungRequest req)
    {
        // The as-cast gives null if req is some other IAbgasmessungRequest. The stamp on the next
        // line goes onto req through the interface.
        var abgasmessungRequest = req as abgasmessungRequest;
        req.client = versionInfo;

        StoreXmlDebugData(abgasmessungRequest, "Abgasmessung_Request");

        // In ReadOnly and SolritoReadOnly the request is still dumped, but nothing is sent and null is
        // returned. Callers must handle null.
        if (debugMode == DebugModeType.ReadOnly || debugMode == DebugModeType.SolritoReadOnly) { return null; }

        // The generated async call returns a wrapper, and its abgasmessungResponse member is what
        // gets dumped and returned.
        IAbgasmessungResponse respo = (await this.solritoClient.abgasmessungAsync(abgasmessungRequest)).abgasmessungResponse;

        StoreXmlDebugData(respo, "Abgasmessung_Response");

        return respo;
    }

    /// <summary>
    /// Anlage speichern
    /// </summary>
    /// <param name="anlage"></param>
    /// <returns>Response with status</returns>
    public async Task<IAnlageSpeichernResponse> AnlageSpeichern(IAnlageType anlage)
    {
        var req = anlage as anlageSpeichernRequest;
        // A wrong concrete type is dumped under an InternalError name (when debugging is on) and
        // reported as null, not as an exception.
        if (req == null)
        {
            StoreXmlDebugData(anlage, "AnlageSpeichern_Request_InternalError");
            return null;
        }

        req.client = versionInfo;

        StoreXmlDebugData(req, "AnlageSpeichern_Request");

        // In the read-only modes the request is dumped with its client stamp and null is returned,
        // as in Abgasmessung.
        if (debugMode == DebugModeType.ReadOnly || debugMode == DebugModeType.SolritoReadOnly) { return null; }

        var respo = (await this.solritoClient.anlageSpeichernAsync(req)).anlageSpeichernResponse;

        StoreXmlDebugData(respo, "AnlageSpeichern_Response");

        return respo;
    }

    public async Task<IAnlageDatenblattSpeichernResponse> AnlageDatenblattSpeichern(IAnlageDatenblattSpeichernRequest req)
    {
        // Here the stamp is set before the cast and the dump uses req, so the file shows the
        // request as it was passed in.
        req.client = versionInfo;
        var request = req as anlageDatenblattSpeichernRequest;

        StoreXmlDebugData(req, "AnlageDatenblattSpeichern_Request");

        if (debugMode == DebugModeType.ReadOnly || debugMode == DebugModeType.SolritoReadOnly) { return null; }

        var respo = (await this.solritoClient.anlageDatenblattSpeichernAsync(request)).anlageDatenblattSpeichernResponse;

        StoreXmlDebugData(respo, "AnlageDatenblattSpeichern_Response");

        return respo;
    }

    /// <summary>
    /// searches for an address
    /// </summary>
    /// <param name="req">request as <see cref="IAnlageRequest"/></param>
    /// <returns>response as <see cref="IAnlageResponse"/></returns>
    public async Task<IAnlageResponse> SolritoAnlageSuchenAsync(IAnlageRequest req)
    {
        // Dumped before the try, so the request file exists even when the call fails.
        StoreXmlDebugData(req, "Anlage_Request");

        try
        {
            // Unlike the write calls, this adds no version stamp, and the read-only modes do not
            // block the search.
            var request = req as anlageRequest;
            var respo = (await this.solritoClient.anlageAsync(request)).anlageResponse;

            StoreXmlDebugData(respo, "Anlage_Response");

            return respo;
        }
        catch (Exception e)
        {
            // The full exception text, stack trace included, is dumped as a string and the
            // exception is rethrown unchanged. Failures reach the caller here, whereas
            // AnlageDatenblatt swallows them.
            StoreXmlDebugData(e.ToString(), "Anlage_Response_Error");
            throw;
        }
    }

    /// <summary>
    /// Just to simplify a search, will make the Anlage request and, when found, will
    /// return only the <see cref="IAnlageType"/>.
    /// It doesn't matter if it returns a datablattId or not
    /// </summary>
    /// <param name="anlagennummer"></param>
    /// <param name="kehrgebietnr"></param>
    /// <returns></returns>
    public async Task<IAnlageType> GetAnlage(string anlagennummer, string kehrgebietnr)
    {
        // Builds the same request type as SolritoAnlageSuchenAsync but has no try/catch, so errors
        // propagate without an error dump.
        var req = new anlageRequest()
        {
            kehrgebiet = kehrgebietnr,
            anlagennummer = anlagennummer
        };

        StoreXmlDebugData(req, "Anlage_Request");

        var respo = (await this.solritoClient.anlageAsync(req)).anlageResponse;

        StoreXmlDebugData(respo, "Anlage_Response");

        // No response, success false or an empty list each give null. With several matches only
        // the first one is returned.
        if (respo == null) { return null; }
        if (!respo.success) { return null; }
        if (respo.anlage == null || !respo.anlage.Any()) { return null; }
        return respo.anlage.First();
    }

    /// <summary>
    /// Anlagendatenblatt anfordern
    /// </summary>
    /// <param name="anlagennummer"></param>
    /// <param name="kehrgebiet"></param>
    /// <returns></returns>
    public async Task<IAnlageDatenblattResponse?> AnlageDatenblatt(string anlagennummer, string kehrgebiet)
    {
        try
        {
            var req = new anlageDatenblattRequest()
            {
                anlagennummer = anlagennummer,
                kehrgebiet = kehrgebiet
            };

            StoreXmlDebugData(req, "AnlageDatenblatt_Request");

            var respo = (await this.solritoClient.anlageDatenblattAsync(req)).anlageDatenblattResponse;

            StoreXmlDebugData(respo, "AnlageDatenblatt_Response");

            return respo;
        }
        catch (Exception e)
        {
            // Flattens the exception chain into one line, e.g. outer "A", inner "B", its inner "C"
            // gives "A -> B -> C". The exception is then swallowed and null is returned.
            string msg = e.Message;
            Exception? inner = e.InnerException;
            while (inner != null)
            {
                msg += " -> " + inner.Message;
                inner = inner.InnerException;
            }

            StoreXmlDebugData(msg, "AnlagenDatenblatt-Response-Error");
        }

        return null;
    }

    /// <summary>
    /// Calls the updates
    /// </summary>
    /// <param name="abDatum"></param>
    /// <returns></returns>
    public async Task<IUpdatesResponse> Updates(DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse)
    {
        // Maps the arguments onto the request one to one: abDatum to zeitpunkt, gemeinde to
        // gemeindekennziffer, strasse to strassekennziffer.
        var updateReq = new updatesRequest();
        updateReq.zeitpunkt = abDatum;
        updateReq.plz = plz;
        updateReq.gemeindekennziffer = gemeinde;
        updateReq.strassekennziffer = strasse;

        StoreXmlDebugData(updateReq, "Updates_Request");

        // A read call, so it is sent in every debug mode.
        var respo = (await this.solritoClient.updatesAsync(updateReq)).updatesResponse;

        StoreXmlDebugData(respo, "Updates_Response");

        return respo;
    }

    /// <summary>
    /// NoGis call
    /// </summary>
    /// <param name="abDatum"></param>
    /// <returns></returns>
    public async Task<IUpdatesResponse> NoGis(DateTime abDatum)
    {
        // Only a point in time is sent. The reply is returned through the same IUpdatesResponse
        // interface that Updates uses.
        var updateReq = new nogisRequest();
        updateReq.zeitpunkt = abDatum;

        StoreXmlDebugData(updateReq, "NoGis_Request");

        var respo = (await this.solritoClient.nogisAsync(updateReq)).nogisResponse;

        StoreXmlDebugData(respo, "NoGis_Response");

        return respo;
    }

    /// <summary>
    /// Internal decrypt for PW
    /// </summary>
    /// <param name="pw"></param>
    /// <returns></returns>
    private string Decrypt(string pw)
    {
        // A new CryptoService keyed with KO_PWLICENCE is created on each call, so pw must have
        // been encrypted with that same key.
        var crypto = new CryptoService(KO_PWLICENCE);
        return crypto.Decrypt(pw);
    }

    /// <summary>
    /// Initalizing Version-Value
    /// </summary>
    /// <param name="version"></param>
    private void InitalizeVersion(string version)
    {
        // Value gets a fixed product text and version gets the constructor's string. Both go out
        // with every write request through versionInfo.
        versionInfo.Value = "Winchim";
        versionInfo.version = version;
    }

    /// <summary>
    /// Writing out http-Requests and Responses to xml-files
    /// </summary>
    /// <param name="req"></param>
    /// <param name="name"></param>
    private void StoreXmlDebugData(object req, string name)
    {
        // Off writes nothing and leaves cnt unchanged, so the numbering counts only dumped files.
        if (debugMode == DebugModeType.Off) { return; }
        // The folder is created on the first dump.
        if (!Directory.Exists(this.debugPath))
        {
            Directory.CreateDirectory(this.debugPath);
        }

        // The runtime type of req picks the serializer. An error message therefore becomes a plain
        // string element, and each response is written by its generated type.
        var serializer = new XmlSerializer(req.GetType());
        // Pre-increment numbers the files from 1 per instance in call order, e.g.
        // SOLRITO_1_Anlage_Request.xml, then SOLRITO_2_Anlage_Response.xml. A new instance starts at 1
        // again and overwrites files of the same name.
        using var writer = new StreamWriter(Path.Combine(this.debugPath, $"SOLRITO_{++cnt}_{name}") + ".xml");
        // The using declaration disposes the writer when the method ends, which flushes the file
        // before the next dump.
        serializer.Serialize(writer, req);
    }

    // ---- IDisposable ----

    public void Dispose()
    {
        // Closes the client and tells the runtime that the finalizer need not run.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~HclStmk()
    {
        // From the finalizer disposing is false, so the managed client is left alone.
        Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Closes whichever client is current, which may be the one Connect rebuilt.
            solritoClient?.Close();
        }
    }
}

#region Namespace rewrite hack

/// <summary>
/// Replaces the demo XML namespace URL by the production one on outgoing messages
/// and back on incoming messages, on encoder level.
/// </summary>
internal sealed class NamespaceRewriteEncoder : System.ServiceModel.Channels.MessageEncoder
{
    /// <summary>
    /// Does the actual SOAP text encoding, while this class only edits the bytes before or after
    /// it.
    /// </summary>
    private readonly System.ServiceModel.Channels.MessageEncoder inner;
    private readonly string demoToken;
    private readonly string prodToken;

    public NamespaceRewriteEncoder(
        System.ServiceModel.Channels.MessageEncoder inner,
        string demoNamespace,
        string prodNamespace)
    {
        this.inner = inner;
        // The tokens include the equals sign and the double quotes, so only attribute values
        // exactly equal to a namespace match. xmlns:a="demo" matches, but a longer value that
        // starts with it, a single-quoted value or the URL inside text do not.
        this.demoToken = $"=\"{demoNamespace}\"";
        this.prodToken = $"=\"{prodNamespace}\"";
    }

    /// <summary>
    /// These pass through, so the transport sees the inner encoder's values.
    /// </summary>
    public override string ContentType => this.inner.ContentType;
    public override string MediaType => this.inner.MediaType;
    public override System.ServiceModel.Channels.MessageVersion MessageVersion => this.inner.MessageVersion;

    public override ArraySegment<byte> WriteMessage(
        System.ServiceModel.Channels.Message message,
        int maxMessageSize,
        System.ServiceModel.Channels.BufferManager bufferManager,
        int messageOffset)
    {
        // The inner encoder fills a buffer from bufferManager and leaves messageOffset bytes free
        // at the front.
        var seg = this.inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);

        var xml = System.Text.Encoding.UTF8.GetString(seg.Array, seg.Offset, seg.Count);
        // Decoding as UTF-8 is correct only because SolritoBindingFactory builds the inner text
        // encoder with UTF-8. Without a demo token the segment is returned untouched, with no
        // copy.
        if (!xml.Contains(this.demoToken, StringComparison.Ordinal))
        {
            return seg;
        }

        var rewritten = System.Text.Encoding.UTF8.GetBytes(
            xml.Replace(this.demoToken, this.prodToken));

        // The new pooled buffer keeps the same front gap of messageOffset bytes. The old array
        // goes back to the pool because the caller receives only the new segment.
        var newBuffer = bufferManager.TakeBuffer(rewritten.Length + messageOffset);
        Buffer.BlockCopy(rewritten, 0, newBuffer, messageOffset, rewritten.Length);
        bufferManager.ReturnBuffer(seg.Array);

        return new ArraySegment<byte>(newBuffer, messageOffset, rewritten.Length);
    }

    public override System.ServiceModel.Channels.Message ReadMessage(
        ArraySegment<byte> buffer,
        System.ServiceModel.Channels.BufferManager bufferManager,
        string contentType)
    {
        // Incoming messages get the reverse rewrite: production tokens become demo tokens again,
        // undoing the swap made on the way out.
        var xml = System.Text.Encoding.UTF8.GetString(buffer.Array, buffer.Offset, buffer.Count);
        if (!xml.Contains(this.prodToken, StringComparison.Ordinal))
        {
            return this.inner.ReadMessage(buffer, bufferManager, contentType);
        }

        var rewritten = System.Text.Encoding.UTF8.GetBytes(
            xml.Replace(this.prodToken, this.demoToken));

        // No offset is kept here: the copy starts at 0, and the pooled input array is given back
        // before the inner encoder reads the new one.
        var newBuffer = bufferManager.TakeBuffer(rewritten.Length);
        Buffer.BlockCopy(rewritten, 0, newBuffer, 0, rewritten.Length);
        bufferManager.ReturnBuffer(buffer.Array);

        return this.inner.ReadMessage(
            new ArraySegment<byte>(newBuffer, 0, rewritten.Length),
            bufferManager,
            contentType);
    }

    /// <summary>
    /// The streamed overloads rewrite the same way. The transport in SolritoBindingFactory keeps the
    /// default buffered transfer mode, so .NET runs the buffered overloads above, but Mono's http
    /// channel reads and writes every message through these two.
    /// </summary>
    public override System.ServiceModel.Channels.Message ReadMessage(
        System.IO.Stream stream,
        int maxSizeOfHeaders,
        string contentType)
    {
        // The whole stream is read into memory first. Replace runs without a Contains check, which
        // changes nothing when no token is present.
        var buffer = new MemoryStream();
        stream.CopyTo(buffer);
        var xml = System.Text.Encoding.UTF8.GetString(buffer.ToArray()).Replace(this.prodToken, this.demoToken);
        return this.inner.ReadMessage(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)), maxSizeOfHeaders, contentType);
    }

    public override void WriteMessage(System.ServiceModel.Channels.Message message, System.IO.Stream stream)
    {
        var buffer = new MemoryStream();
        this.inner.WriteMessage(message, buffer);
        // The same round trip through UTF-8 as in the read path, with the rewritten bytes written
        // to stream in a single call.
        var bytes = System.Text.Encoding.UTF8.GetBytes(System.Text.Encoding.UTF8.GetString(buffer.ToArray()).Replace(this.demoToken, this.prodToken));
        stream.Write(bytes, 0, bytes.Length);
    }
}

/// <summary>
/// Hands out a new NamespaceRewriteEncoder around the inner factory's encoder each time Encoder is
/// read.
/// </summary>
internal sealed class NamespaceRewriteEncoderFactory : System.ServiceModel.Channels.MessageEncoderFactory
{
    private readonly System.ServiceModel.Channels.MessageEncoderFactory inner;
    private readonly string demoNamespace;
    private readonly string prodNamespace;

    public NamespaceRewriteEncoderFactory(
        System.ServiceModel.Channels.MessageEncoderFactory inner,
        string demoNamespace,
        string prodNamespace)
    {
        this.inner = inner;
        this.demoNamespace = demoNamespace;
        this.prodNamespace = prodNamespace;
    }

    public override System.ServiceModel.Channels.MessageEncoder Encoder =>
        new NamespaceRewriteEncoder(this.inner.Encoder, this.demoNamespace, this.prodNamespace);

    public override System.ServiceModel.Channels.MessageVersion MessageVersion => this.inner.MessageVersion;
}

/// <summary>
/// Takes the place of the text encoding element in the binding, so WCF asks this element for the
/// encoder factory.
/// </summary>
internal sealed class NamespaceRewriteBindingElement : System.ServiceModel.Channels.MessageEncodingBindingElement
{
    private readonly System.ServiceModel.Channels.MessageEncodingBindingElement inner;
    private readonly string demoNamespace;
    private readonly string prodNamespace;

    public NamespaceRewriteBindingElement(
        System.ServiceModel.Channels.MessageEncodingBindingElement inner,
        string demoNamespace,
        string prodNamespace)
    {
        this.inner = inner;
        this.demoNamespace = demoNamespace;
        this.prodNamespace = prodNamespace;
    }

    /// <summary>
    /// Reads and writes go straight to the inner element, so setting the version changes the
    /// wrapped text encoder.
    /// </summary>
    public override System.ServiceModel.Channels.MessageVersion MessageVersion
    {
        get => this.inner.MessageVersion;
        set => this.inner.MessageVersion = value;
    }

    public override System.ServiceModel.Channels.MessageEncoderFactory CreateMessageEncoderFactory()
    {
        return new NamespaceRewriteEncoderFactory(
            this.inner.CreateMessageEncoderFactory(),
            this.demoNamespace,
            this.prodNamespace);
    }

    /// <summary>
    /// Clones the inner element as well, so copies made while the binding is built do not share its
    /// quotas.
    /// </summary>
    public override System.ServiceModel.Channels.BindingElement Clone()
    {
        return new NamespaceRewriteBindingElement(
            (System.ServiceModel.Channels.MessageEncodingBindingElement)this.inner.Clone(),
            this.demoNamespace,
            this.prodNamespace);
    }

    public override T GetProperty<T>(System.ServiceModel.Channels.BindingContext context) =>
        this.inner.GetProperty<T>(context);

    public override System.ServiceModel.Channels.IChannelFactory<TChannel>? BuildChannelFactory<TChannel>(
        System.ServiceModel.Channels.BindingContext context)
    {
        // The HTTP transport looks up the message encoding element in BindingParameters to get its
        // encoder. Registering this wrapper there makes the transport use the rewriting encoder
        // before the inner factory is built.
        context.BindingParameters.Add(this);
        return context.BuildInnerChannelFactory<TChannel>();
    }

    public override bool CanBuildChannelFactory<TChannel>(System.ServiceModel.Channels.BindingContext context)
    {
        // Defers to the elements below, since this element adds no channel of its own.
        return context.CanBuildInnerChannelFactory<TChannel>();
    }
}

/// <summary>
/// Builds the CustomBinding for a client: a text encoding, wrapped or not, over an http or https
/// transport.
/// </summary>
internal static class SolritoBindingFactory
{
    public static System.ServiceModel.Channels.Binding Create(
        bool spielwiese,
        string demoUrl,
        string prodUrl,
        AuthenticationSchemes authScheme)
    {
        // int.MaxValue lets responses up to 2,147,483,647 bytes through. A local service given by
        // the setting SOLRITO_SERVICE_URL (SolritoEndpoint) is reached over plain http.
        var physicalBinding = SolritoEndpoint.Plain ? new System.ServiceModel.Channels.HttpTransportBindingElement
        {
            AuthenticationScheme = authScheme,
            MaxReceivedMessageSize = int.MaxValue
        } : new System.ServiceModel.Channels.HttpsTransportBindingElement
        {
            AuthenticationScheme = authScheme,
            MaxReceivedMessageSize = int.MaxValue
        };

        // SOAP 1.1 text in UTF-8, the encoding NamespaceRewriteEncoder assumes when it decodes
        // bytes.
        var textEncoding = new System.ServiceModel.Channels.TextMessageEncodingBindingElement(
            System.ServiceModel.Channels.MessageVersion.Soap11,
            System.Text.Encoding.UTF8);
        textEncoding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
        textEncoding.ReaderQuotas.MaxArrayLength = int.MaxValue;
        // String and array quotas are raised to the int maximum, and nesting depth is capped at
        // 256 levels.
        textEncoding.ReaderQuotas.MaxDepth = 256;

        // Only production wraps the encoder, with demoUrl as the namespace swapped out and prodUrl
        // as the one swapped in. When spielwiese is true the plain text encoder is used.
        System.ServiceModel.Channels.MessageEncodingBindingElement encodingElement = !spielwiese
            ? new NamespaceRewriteBindingElement(textEncoding, demoUrl, prodUrl)
            : textEncoding;

        // WCF requires the transport to be the last element, so the encoding element comes first.
        return new System.ServiceModel.Channels.CustomBinding(encodingElement, physicalBinding);
    }
}

#endregion
