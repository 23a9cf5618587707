/*
 * Delivers one invoice to the web service over a generated WCF client. Send points the client at
 * the configured endpoint, decrypts the stored password and attaches a WS-Security header built
 * from a UsernameToken before calling deliverInvoice. The reply's Item is mapped to an
 * EibResponse, and any exception becomes a failed response instead of propagating.
 */
using System;
using System.Xml.Serialization;
using RalbeDor;
using MeldaVex.GZip;
using EIB.Properties;

namespace EIB.EIBService
{
    public class EibSender
    {
        public static EibResponse Send(EibServiceReference.DeliveryType delivery, Zugangsdaten zugangsdaten)
        {
            try
            {
                using (EibServiceReference.WSInvoiceDeliveryPortClient client = new EibServiceReference.WSInvoiceDeliveryPortClient())
                {
                    string endPoint = GetEndpoint();
                    string username = zugangsdaten.User;
                    string password = Decrypt(zugangsdaten.Password);
                    client.Endpoint.Address = new System.ServiceModel.EndpointAddress(endPoint);
                    // The scope makes the header added below apply to the call made inside it;
                    // calls outside the scope carry no Security header.
                    using (new System.ServiceModel.OperationContextScope(client.InnerChannel))
                    {
                        System.ServiceModel.OperationContext.Current.OutgoingMessageHeaders.Add(new SecurityHeader(username, password));
                        EibServiceReference.DeliveryResponseType response = client.deliverInvoice(delivery);
                        // Item holds either an error or a success object; if it is neither, the
                        // cast below yields null, the success constructor throws on it, and the
                        // catch turns that into a failed response.
                        EibServiceReference.DeliveryErrorType errorType = response.Item as EibServiceReference.DeliveryErrorType;
                        if (errorType != null)
                        {
                            return new EibResponse(errorType);
                        }
                        return new EibResponse(response.Item as EibServiceReference.DeliverySuccessType);
                    }
                }
            }
            catch (Exception exception)
            {
                // A message containing the authentication failure text is replaced by the
                // localized connection error; every other exception keeps its own message.
                if (exception.Message.Contains("Authentication Failure"))
                    return new EibResponse(Resources.ERR_CONNECT);
                return new EibResponse(exception);
            }
        }
        private static String Decrypt(String pw )
        {
            return  new CryptoService("<crypt-password>").Decrypt(pw);
        }
        private static string GetEndpoint()
        {
            return EIB.Engine.EibConstants.ServiceEndpoint;
        }

        /// <summary>
        /// Serialized as the body of the Security header; the root namespace also applies to the
        /// Username and Password elements.
        /// </summary>
        [XmlRoot(Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public class UsernameToken
        {
            private string mUsername;
            private string mPassword;

            public UsernameToken() { }
            public UsernameToken(string username, string password)
            {
                mUsername = username;
                mPassword = password;
            }

            [XmlElement]
            public string Username
            {
                get { return mUsername; }
                set { mUsername = value; }
            }

            [XmlElement]
            public string Password
            {
                get { return mPassword; }
                set { mPassword = value; }
            }
        }
        public class SecurityHeader : System.ServiceModel.Channels.MessageHeader
        {
            private readonly UsernameToken mUsernameToken;

            public SecurityHeader(string username, string password)
            {
                mUsernameToken = new UsernameToken(username, password);
            }

            public override string Name
            {
                get { return "Security"; }
            }

            public override string Namespace
            {
                get { return "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"; }
            }

            /// <summary>
            /// Writes the token with XmlSerializer straight into the header element whose Name and
            /// Namespace are given above.
            /// </summary>
            protected override void OnWriteHeaderContents(System.Xml.XmlDictionaryWriter writer, System.ServiceModel.Channels.MessageVersion messageVersion)
            {
                var serializer = new XmlSerializer(typeof(UsernameToken));

                serializer.Serialize(writer, mUsernameToken);
            }
        }
    }
}
