/*
 * Wire types and client for one SOAP call. A caller fills a DeliveryType, and
 * WSInvoiceDeliveryPortClient.deliverInvoice wraps it in the unwrapped deliverInvoiceRequest
 * message and sends it through the WSInvoiceDeliveryPort contract. It then takes the
 * DeliveryResponseType out of the reply. All XML types share the namespace in
 * EibServiceNamespace.Ns and are serialised by XmlSerializer rather than the data contract
 * serializer.
 */
using System.ServiceModel;
using System.Xml.Serialization;
using EIB.Engine;

namespace EIB.EIBService.EibServiceReference;

// Client of the e-invoice portal's delivery web service (SOAP 1.1, document/literal): one
// Delivery (the invoice XML, its attachments, the settings) in, one DeliveryResponse (Success with
// the document id, or Error with its details) out. The binding is set in code, so no app.config is
// needed; the address is EibConstants.ServiceEndpoint.

public static class EibServiceNamespace
{
	public const string Ns = "http://erb.gv.at/ws/delivery/v2";
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliveryType
{
	public DeliveryInvoiceType Invoice { get; set; }

	[XmlElement("EmbeddedAttachment")]
	public DeliveryEmbeddedAttachmentType[] EmbeddedAttachment { get; set; }

	public DeliverySettingsType Settings { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliveryInvoiceType
{
	[XmlAttribute]
	public string encoding { get; set; }

	/// <summary>
	/// XmlText with base64Binary writes the bytes as base64 text inside the element, next to the
	/// encoding attribute.
	/// </summary>
	[XmlText(DataType = "base64Binary")]
	public byte[] Value { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliveryEmbeddedAttachmentType
{
	[XmlAttribute]
	public string name { get; set; }

	[XmlAttribute]
	public string encoding { get; set; }

	[XmlText(DataType = "base64Binary")]
	public byte[] Value { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliverySettingsType
{
	[XmlAttribute]
	public bool test { get; set; }

	public string TechnicalContact { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliveryResponseType
{
	/// <summary>
	/// Item holds either a DeliveryErrorType or a DeliverySuccessType. The element name in the
	/// reply picks the type, so callers must test which one they got.
	/// </summary>
	[XmlElement("Error", typeof(DeliveryErrorType))]
	[XmlElement("Success", typeof(DeliverySuccessType))]
	public object Item { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliveryErrorType
{
	[XmlElement("ErrorDetail")]
	public DeliveryErrorDetailType[] ErrorDetail { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliveryErrorDetailType
{
	public string ErrorCode { get; set; }
	public string Field { get; set; }
	public string Message { get; set; }
}

[XmlType(Namespace = EibServiceNamespace.Ns)]
public class DeliverySuccessType
{
	public string DocumentID { get; set; }
}

/// <summary>
/// IsWrapped = false makes the Delivery element itself the SOAP body, with no operation wrapper
/// element around it.
/// </summary>
[MessageContract(IsWrapped = false)]
public class deliverInvoiceRequest
{
	[MessageBodyMember(Name = "Delivery", Namespace = EibServiceNamespace.Ns)]
	public DeliveryType Delivery;
}

[MessageContract(IsWrapped = false)]
public class deliverInvoiceResponse
{
	[MessageBodyMember(Name = "DeliveryResponse", Namespace = EibServiceNamespace.Ns)]
	public DeliveryResponseType DeliveryResponse;
}

[ServiceContract(Namespace = EibServiceNamespace.Ns)]
public interface WSInvoiceDeliveryPort
{
	/// <summary>
	/// The SOAPAction header is the fixed "deliverInvoice", and ReplyAction "*" accepts a reply
	/// carrying any action.
	/// </summary>
	[OperationContract(Action = "deliverInvoice", ReplyAction = "*")]
	[XmlSerializerFormat(SupportFaults = true)]
	deliverInvoiceResponse deliverInvoice(deliverInvoiceRequest request);
}

public class WSInvoiceDeliveryPortClient : ClientBase<WSInvoiceDeliveryPort>
{
	public WSInvoiceDeliveryPortClient()
		: base(CreateBinding(EibConstants.ServiceEndpoint), new EndpointAddress(EibConstants.ServiceEndpoint))
	{
	}

	/// <summary>
	/// Transport security is used only when the endpoint starts with https in any case; otherwise
	/// the call goes over plain HTTP. Replies up to 64 MiB are accepted, and a send may take two
	/// minutes.
	/// </summary>
	private static System.ServiceModel.Channels.Binding CreateBinding(string endpoint) =>
		new BasicHttpBinding(endpoint.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
		{
			MaxReceivedMessageSize = 64 * 1024 * 1024,
			SendTimeout = TimeSpan.FromMinutes(2),
		};

	public DeliveryResponseType deliverInvoice(DeliveryType delivery) =>
		Channel.deliverInvoice(new deliverInvoiceRequest { Delivery = delivery }).DeliveryResponse;
}
