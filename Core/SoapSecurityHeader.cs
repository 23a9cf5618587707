/*
 * Builds the WS-Security header that carries a username and a plain-text password: the constructor
 * keeps both, WCF reads Name, Namespace and MustUnderstand to place the header, then calls
 * OnWriteHeaderContents to write the token inside it.
 */
using System.ServiceModel.Channels;
using System.Xml;

/// <summary>
/// WS-Security header with a plain-text UsernameToken, as SecurityHeaderInspector adds it to each request.
/// </summary>
public class SoapSecurityHeader : MessageHeader
{
    private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
    private const string PasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";
    private readonly string username;
    private readonly string password;

    public SoapSecurityHeader(string username, string password)
    {
        this.username = username;
        this.password = password;
    }

    public override string Name => "Security";

    public override string Namespace => Wsse;

    /// <summary>
    /// The receiver must process this header or reject the message.
    /// </summary>
    public override bool MustUnderstand => true;

    protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
    {
        // Writes a wsse:UsernameToken holding wsse:Username and wsse:Password, whose Type
        // attribute marks the password as plain text.
        writer.WriteStartElement("wsse", "UsernameToken", Wsse);
        writer.WriteElementString("wsse", "Username", Wsse, username);
        writer.WriteStartElement("wsse", "Password", Wsse);
        writer.WriteAttributeString("Type", PasswordText);
        writer.WriteString(password);
        writer.WriteEndElement();
        writer.WriteEndElement();
    }
}
