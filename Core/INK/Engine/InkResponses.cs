/*
 * JSON shapes for the requests to and answers from the INK collection service, whose field names
 * System.Text.Json maps to snake_case through the attributes. Each answer is wrapped in
 * InkEnvelope, whose Data holds a response type such as CustomerResponse, ClaimResponse or
 * InvoiceResponse. The request types have setters, so they can be filled step by step before they
 * are serialised. The response types use init, so their values are set only while the object is
 * created, as the deserializer does.
 */
namespace INK.Engine
{
    using System.Text.Json.Serialization;

    // The remaining request and response types of the INK API (snake_case field names like the others).

    /// <summary>The firm as the collection service's customer (creditor).</summary>
    internal sealed class CustomerRequest
    {
        [JsonPropertyName("name")] public string Name { get; set; }
        [JsonPropertyName("email")] public string Email { get; set; }
        [JsonPropertyName("phone")] public string Phone { get; set; }
        [JsonPropertyName("partner_id")] public string PartnerId { get; set; }
        [JsonPropertyName("uid")] public string Uid { get; set; }
        [JsonPropertyName("partner_client_reference")] public string PartnerClientReference { get; set; }
        /// <summary>
        /// The address is serialised as a nested object under "address".
        /// </summary>
        [JsonPropertyName("address")] public InkAddress Address { get; set; }
    }

    internal sealed class CustomerResponse
    {
        /// <summary>
        /// The service's own id for the customer, as opposed to the PartnerId this side sends.
        /// </summary>
        [JsonPropertyName("id")] public string Id { get; init; }
        [JsonPropertyName("organization_id")] public string OrganizationId { get; init; }
        [JsonPropertyName("partner_id")] public string PartnerId { get; init; }
    }

    internal sealed class ClaimResponse
    {
        [JsonPropertyName("id")] public string Id { get; init; }
    }

    internal sealed class InvoiceResponse
    {
        [JsonPropertyName("id")] public string Id { get; init; }
    }

    /// <summary>Every answer of the service: success flag, the data, and a message or error text.</summary>
    internal sealed class InkEnvelope<T> where T : class
    {
        /// <summary>
        /// Because T must be a class, Data stays null when an answer has no "data" field.
        /// </summary>
        [JsonPropertyName("success")] public bool Success { get; init; }
        [JsonPropertyName("data")] public T Data { get; init; }
        [JsonPropertyName("message")] public string Message { get; init; }
        [JsonPropertyName("error")] public string Error { get; init; }
    }

    internal sealed class InkPerson
    {
        [JsonPropertyName("salutation")] public string Salutation { get; set; }
        [JsonPropertyName("first_name")] public string FirstName { get; set; }
        [JsonPropertyName("last_name")] public string LastName { get; set; }
    }

    internal sealed class InkCompany
    {
        [JsonPropertyName("company_name")] public string CompanyName { get; set; }
        [JsonPropertyName("uid")] public string Uid { get; set; }
        /// <summary>
        /// A plain bool, so it is always written, as false when it was never set.
        /// </summary>
        [JsonPropertyName("not_protocolled")] public bool NotProtocolled { get; set; }
    }

    internal sealed class InkCommunicationChannel
    {
        [JsonPropertyName("type")] public string Type { get; set; }
        [JsonPropertyName("value")] public string Value { get; set; }
        /// <summary>
        /// Like NotProtocolled, it goes out as false when it is not set.
        /// </summary>
        [JsonPropertyName("is_primary")] public bool IsPrimary { get; set; }
    }
}
