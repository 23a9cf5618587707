/*
 * Lower-case string codes for acting-as, contact channel, debtor type, document type and
 * salutation, plus the service endpoints and tokens; only InkConstants is public, the code classes
 * are internal to this assembly.
 */
namespace INK.Engine
{
    internal static class InkActingAs
    {
        public const string Person = "person";
        public const string Company = "company";
    }

    internal static class InkChannelType
    {
        public const string Email = "email";
        public const string Phone = "phone";
    }

    internal static class InkDebtorType
    {
        /// <summary>
        /// Companies are split by whether they are protocolled; the underscores are part of the
        /// codes.
        /// </summary>
        public const string PrivatePerson = "privateperson";
        public const string ProtocolledCompany = "protocolled_company";
        public const string UnprotocolledCompany = "unprotocolled_company";
    }

    internal static class InkDocumentType
    {
        public const string Invoice = "invoice";
        public const string Contract = "contract";
        public const string Correspondence = "correspondence";
        public const string Legal = "legal";
        public const string General = "general";
        public const string AdditionalDocument = "additional_document";
    }

    internal static class InkSalutation
    {
        public const string Mr = "mr";
        public const string Mrs = "mrs";
        public const string Diverse = "diverse";
    }

    public static class InkConstants
    {
        /// <summary>
        /// Each endpoint and token has a counterpart with the _TEST suffix, giving one pair for
        /// production and one for the test service.
        /// </summary>
        internal const string INKSERVICE_ENDPOINT = "https://service.incaseof.law";
        internal const string INKSERVICE_ENDPOINT_TEST = "https://ico-app-staging.up.railway.app";

        internal const string INKSERVICE_TOKEN = "INKSERVICE_TOKEN_PLACEHOLDER";

        internal const string INKSERVICE_TOKEN_TEST =
            "INKSERVICE_TOKEN_TEST_PLACEHOLDER";
    }
}
