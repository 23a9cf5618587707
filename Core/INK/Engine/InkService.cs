/*
 * Wraps synchronous calls to a collection service's /openapi/ endpoints that create customers,
 * debtors, claims, invoices and documents, each returning an InkResult. ConnectToWebService has to
 * run first: it builds the HttpClient with base address and bearer header, and without it a real
 * send hits a null client, which Exec catches as a failure. Each operation runs through Exec,
 * which blocks on an async helper. JSON bodies go through SendJsonAsync and file uploads through
 * the multipart helpers, while all responses pass through SendAsync and Parse. Requests and
 * responses are written as numbered debug files, and DryRun stops right after that write.
 * Authorization errors, server errors and exceptions set a stop flag that callers read through
 * StopProcessing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using BraneRa;
using LorleVel;
using RalbeDor;

namespace INK.Engine
{
    /// <summary>
    /// Dünner, loggender Client für die <c>/openapi/</c>-Endpunkte des Inkasso-Dienstes.
    /// </summary>
    public class InkService : IPublisher
    {
        /// <summary>
        /// Request bodies leave out null properties, so a patch request carries only the fields
        /// that were actually set; the same options are used when reading the response envelope.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new()
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        };

        /// <summary>
        /// The single state object handed out by GetState; nothing in this class writes its fields.
        /// </summary>
        private readonly InkSyncState inkSyncState = new();
        /// <summary>
        /// Stays null until ConnectToWebService runs; every real send dereferences it.
        /// </summary>
        private HttpClient? http;
        private string? debugPath;
        /// <summary>
        /// Running number for debug file names, raised before each write attempt, so the numbers
        /// follow call order across requests and responses.
        /// </summary>
        private int cnt = 0;
        /// <summary>
        /// Set by Parse on 401, 403 or any 5xx and by Exec on any exception; no member here sets it
        /// back to false.
        /// </summary>
        private bool stopProcessing = false;
        private readonly bool spielwiese;
        private IObserver? observer;

        /// <summary>
        /// The debug folder comes from inkStamm and can later be replaced via SetDebugPath;
        /// spielwiese selects the test or live address and key in ConnectToWebService.
        /// </summary>
        public InkService(IInkStamm inkStamm, bool spielwiese)
        {
            this.debugPath = inkStamm.DebugPath;
            this.spielwiese = spielwiese;
            DryRun = false;
        }

        /// <summary>
        /// Wenn gesetzt, wird nichts gesendet; die Anfragen werden nur als Debug-Dateien geschrieben.
        /// </summary>
        public bool DryRun { get; set; }

        public bool StopProcessing => this.stopProcessing;

        public void SetDebugPath(bool inDebug, string? debugpath)
        {
            this.debugPath = debugpath;
        }

        #region Verbindung

        /// <summary>
        /// Disposes any earlier client and builds a new one, so a repeated call replaces the
        /// settings; it does not contact the server and always returns true.
        /// </summary>
        public bool ConnectToWebService(RalbeDor.Zugangsdaten zugangsdaten)
        {
            // Key and base address are picked by the same flag, so a test run uses the test key
            // with the test address.
            string apiKey = spielwiese
                ? "<STAGING_API_KEY>"
                : "<LIVE_API_KEY>";
            http?.Dispose();
            http = new HttpClient
            {
                // The addresses can be pointed elsewhere (e.g. a stand-in on this machine) by the
                // settings INK_SERVICE_URL_TEST / INK_SERVICE_URL.
                BaseAddress = new Uri(spielwiese
                    ? Environment.GetEnvironmentVariable("INK_SERVICE_URL_TEST") ?? "https://ico-app-staging.up.railway.app"
                    : Environment.GetEnvironmentVariable("INK_SERVICE_URL") ?? "https://service.incaseof.law"),
            };
            // Default headers go with every request from this client, including the multipart
            // uploads.
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", apiKey);
            http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return true;
        }
        #endregion

        #region Kunden & Debitoren

        /// <summary>
        /// The name string is used both as the debug-file prefix and as the label for error dumps.
        /// </summary>
        internal InkResult<CustomerResponse> CreateCustomer(CustomerRequest request)
            => Exec("customer", () => this.PostJsonAsync<CustomerResponse>("/openapi/customers", request, "customer"));

        internal InkResult<DebtorResponse> CreateDebtor(DebtorRequest request)
            => Exec("debtor", () => this.PostJsonAsync<DebtorResponse>("/openapi/debtors", request, "debtor"));

        /// <summary>
        /// Sent as PATCH; because JsonOptions drops nulls, only the set properties of the patch
        /// request are transmitted.
        /// </summary>
        internal InkResult<DebtorResponse> UpdateDebtor(string debtorId, DebtorPatchRequest request)
            => Exec("debtor_patch", () => this.SendJsonAsync<DebtorResponse>(
                new HttpMethod("PATCH"), "/openapi/debtors/" + debtorId, request, "debtor_patch"));
        #endregion

        #region Forderungen & Rechnungen

        internal InkResult<ClaimResponse> CreateClaim(ClaimRequest request)
            => Exec("claim", () => this.PostJsonAsync<ClaimResponse>("/openapi/claims", request, "claim"));

        /// <summary>PDF inkl. Zahlungsstand</summary>
        internal InkResult<InvoiceResponse> UploadInvoice(string claimId, FileInfo pdf, InvoiceUpload meta)
            => Exec("invoice", () => PostInvoiceAsync(claimId, pdf, meta));

        /// <summary>Rechnung ohne PDF</summary>
        internal InkResult<InvoiceResponse> CreateInvoiceManual(string claimId, InvoiceUpload meta)
            => Exec("invoice_manual", () => this.PostJsonAsync<InvoiceResponse>(
                "/openapi/claims/" + claimId + "/invoices/manual", ToManualRequest(meta), "invoice_manual"));

        internal InkResult<DocumentResponse> UploadDocument(string claimId, FileInfo file,
            string documentType, string? description = null)
            => Exec("document", () => PostDocumentAsync(claimId, file, documentType, description));
        #endregion

        #region HTTP

        private Task<InkResult<T>> PostJsonAsync<T>(string path, object body, string name) where T : class
            => this.SendJsonAsync<T>(HttpMethod.Post, path, body, name);

        /// <summary>
        /// Serializes, dumps, checks DryRun, then sends; content and request stay alive until the
        /// awaited send has finished, because the using scope ends only after it.
        /// </summary>
        private async Task<InkResult<T>> SendJsonAsync<T>(HttpMethod method, string path, object body, string name)
            where T : class
        {
            string json = JsonSerializer.Serialize(body, JsonOptions);
            // The dump comes before the DryRun check, so a dry run still leaves the request file
            // for inspection.
            DumpDebug(name + "_request", json);
            // A dry run yields a failure without status code, so callers treat the call as not
            // sent.
            if (DryRun)
                return InkResult<T>.Fail("DryRun aktiv – es wurde nichts gesendet.");
            using StringContent content = new(json, Encoding.UTF8, "application/json");
            using HttpRequestMessage request = new(method, path) { Content = content };
            return await this.SendAsync<T>(() => http!.SendAsync(request), name).ConfigureAwait(false);
        }

        private async Task<InkResult<InvoiceResponse>> PostInvoiceAsync(string claimId, FileInfo pdf, InvoiceUpload meta)
        {
            // A missing file fails before any debug dump or network use.
            if (!pdf.Exists)
                return InkResult<InvoiceResponse>.Fail("PDF nicht gefunden: " + pdf.FullName);
            // This dump holds key=value lines rather than JSON, although the file still ends in
            // .json.
            DumpDebug("invoice_request",
                $"claim={claimId}\nfile={pdf.Name}\ninvoice_number={meta.InvoiceNumber}\ntotal_amount={Num(meta.TotalAmount)}\namount_paid={Num(meta.AmountPaid)}\nlast_payment_date={Date(meta.LastPaymentDate)}\ncreditor_reminder_fees_incurred={Num(meta.CreditorReminderFeesIncurred)}");
            if (DryRun)
                return InkResult<InvoiceResponse>.Fail("DryRun aktiv – es wurde nichts gesendet.");
            using MultipartFormDataContent form = new();
            // den Stream möglichst spät öffnen: wird der DryRun-Weg genommen, bleibt die Datei unangetastet
            using FileStream stream = File.OpenRead(pdf.FullName);
            // Disposing the form later also disposes this part.
            StreamContent filePart = new(stream);
            filePart.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
            form.Add(filePart, "file", pdf.Name);
            // AddField drops null or empty values, so unset optional amounts or dates are left out
            // of the form instead of being sent as empty strings.
            AddField(form, "invoice_number", meta.InvoiceNumber);
            // Num writes 1234.5 as "1234.5" even under a German culture, where the default
            // formatting would give "1234,5".
            AddField(form, "total_amount", Num(meta.TotalAmount));
            AddField(form, "maturity_date", Date(meta.MaturityDate));
            AddField(form, "issue_date", Date(meta.IssueDate));
            AddField(form, "invoice_issuer", meta.InvoiceIssuer);
            AddField(form, "invoice_recipient", meta.InvoiceRecipient);
            AddField(form, "subject", meta.Subject);
            AddField(form, "invoice_amount_net", Num(meta.InvoiceAmountNet));
            AddField(form, "creditor_reminder_fees_incurred", Num(meta.CreditorReminderFeesIncurred));
            AddField(form, "amount_paid", Num(meta.AmountPaid));
            AddField(form, "last_payment_date", Date(meta.LastPaymentDate));
            return await this.SendAsync<InvoiceResponse>(
                () => http!.PostAsync("/openapi/claims/" + claimId + "/invoices", form), "invoice")
                .ConfigureAwait(false);
        }

        private async Task<InkResult<DocumentResponse>> PostDocumentAsync(string claimId, FileInfo file,
            string documentType, string? description)
        {
            if (!file.Exists)
                return InkResult<DocumentResponse>.Fail("Datei nicht gefunden: " + file.FullName);
            DumpDebug("document_request", $"claim={claimId}\nfile={file.Name}\ndocumentType={documentType}");
            if (DryRun)
                return InkResult<DocumentResponse>.Fail("DryRun aktiv – es wurde nichts gesendet.");
            using MultipartFormDataContent form = new();
            using FileStream stream = File.OpenRead(file.FullName);
            // Unlike the invoice upload, the file part here gets no explicit content type.
            form.Add(new StreamContent(stream), "file", file.Name);
            AddField(form, "documentType", documentType);
            AddField(form, "description", description);
            return await this.SendAsync<DocumentResponse>(
                () => http!.PostAsync("/openapi/claims/" + claimId + "/documents", form), "document")
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the body as a string whatever the status, so error bodies are dumped and parsed as
        /// well.
        /// </summary>
        private async Task<InkResult<T>> SendAsync<T>(Func<Task<HttpResponseMessage>> call, string name)
            where T : class
        {
            using HttpResponseMessage resp = await call().ConfigureAwait(false);
            string payload = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
            DumpDebug(name + "_response", payload);
            return Parse<T>((int)resp.StatusCode, payload, name);
        }

        /// <summary>Mappt die Antwort; nur bei 5xx oder Auth werden weitere Aufrufe gestoppt</summary>
        private InkResult<T> Parse<T>(int status, string payload, string name) where T : class
        {
            InkEnvelope<T>? envelope = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(payload))
                    envelope = JsonSerializer.Deserialize<InkEnvelope<T>>(payload, JsonOptions);
            }
            catch
            {
                // kein JSON, dann kommt es roh in die Meldung
            }
            // Success needs all three: a 2xx status, Success true and non-null Data; a 200 whose
            // envelope says Success false is returned as a failure.
            if (status is >= 200 and < 300 && envelope is { Success: true, Data: not null })
                return InkResult<T>.Ok(envelope.Data, status);
            // The message prefers the envelope's Message, then Error, then the raw payload; only
            // an empty body falls back to the status, e.g. an empty 502 gives "HTTP 502".
            string message = envelope?.Message ?? envelope?.Error
                ?? (string.IsNullOrWhiteSpace(payload) ? $"HTTP {status}" : payload);
            // Client errors such as 400 or 422 fail only this call; later calls go on, while 401,
            // 403 and 5xx mark processing as stopped.
            if (status is 401 or 403 || status >= 500)
                this.stopProcessing = true;
            return InkResult<T>.Fail(message, status);
        }

        /// <summary>
        /// Runs the async action on the thread pool and blocks until it ends; any exception, such
        /// as a network failure or a missing client, is added to the shared ErrorList, dumped as an
        /// error file, sets the stop flag and becomes a failure without status.
        /// </summary>
        private InkResult<T> Exec<T>(string name, Func<Task<InkResult<T>>> action) where T : class
        {
            try
            {
                return Task.Run(action).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                this.DumpDebug(name + "_error", ex.ToString());
                this.stopProcessing = true;
                return InkResult<T>.Fail(ex.Message);
            }
        }
        #endregion

        #region Hilfen

        private static void AddField(MultipartFormDataContent form, string fieldName, string? value)
        {
            if (!string.IsNullOrEmpty(value))
                form.Add(new StringContent(value, Encoding.UTF8), fieldName);
        }

        /// <summary>Invariantes Format; null, wenn nicht gesetzt</summary>
        private static string? Num(decimal? value)
            => value is null ? null : ((decimal)value).ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Dates are sent as year-month-day with invariant digits, and the time of day is dropped.
        /// </summary>
        private static string? Date(DateTime? value)
            => value is null ? null : ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        /// <summary>
        /// For the manual invoice TotalAmount becomes the gross amount; dates are turned into
        /// strings, while amounts stay decimals and are serialized as JSON numbers.
        /// </summary>
        private static InvoiceManualRequest ToManualRequest(InvoiceUpload meta) => new()
        {
            InvoiceNumber = meta.InvoiceNumber,
            InvoiceIssuer = meta.InvoiceIssuer,
            InvoiceRecipient = meta.InvoiceRecipient,
            Subject = meta.Subject,
            InvoiceAmountNet = meta.InvoiceAmountNet,
            InvoiceAmountGross = meta.TotalAmount,
            InvoiceIssueDate = Date(meta.IssueDate),
            InvoiceDueDate = Date(meta.MaturityDate),
            CreditorReminderFeesIncurred = meta.CreditorReminderFeesIncurred,
            AmountPaid = meta.AmountPaid,
            LastPaymentDate = Date(meta.LastPaymentDate),
        };

        /// <summary>
        /// Writes nothing when no debug folder is set; file errors are swallowed, so they never
        /// change the result of a request.
        /// </summary>
        private void DumpDebug(string name, string content)
        {
            if (string.IsNullOrEmpty(this.debugPath)) return;
            try
            {
                if (!Directory.Exists(this.debugPath))
                    Directory.CreateDirectory(this.debugPath);
                // The third dump in a session, for example a claim response, lands in
                // INK_3_claim_response.json.
                File.WriteAllText(Path.Combine(this.debugPath, $"INK_{++this.cnt}_{name}.json"),
                    content, Encoding.UTF8);
            }
            catch
            {
                // Debug-Dateien sind optional
            }
        }
        #endregion

        #region IPublisher
        /// <summary>
        /// Only one observer is held; registering another replaces the previous one.
        /// </summary>
        public void RegisterObserver(IObserver obsrv)
        {
            this.observer = obsrv;
        }

        public void RemoveObserver(IObserver obsrv)
        {
            // Removal happens only when the given observer is the one currently held.
            if (this.observer == obsrv)
                this.observer = null;
        }

        /// <summary>
        /// Returns the same instance on every call.
        /// </summary>
        public object GetState() => this.inkSyncState;
        #endregion
    }

    /// <summary>
    /// Public mutable holder exposed through InkService.GetState; its fields carry no validation.
    /// </summary>
    public class InkSyncState
    {
        public int MessId;
        public QuaneNo.Records.Rechnung.EntityEnhanced.RecordRechnung? Rechnung;
        public string? Message;
        public string? Details;
        public QuaneNo.Records.Rechnung.EntityEnhanced.RecordLeistungsabrechnung? Leistungsabrechnung;
    }
}
