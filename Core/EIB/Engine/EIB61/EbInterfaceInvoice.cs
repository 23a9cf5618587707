/*
 * XmlSerializer types for an ebInterface 6.1 invoice. EibCreator fills an EbInvoice with nested
 * Eb* objects, and the serialiser writes each property as an element or attribute in the order the
 * properties are declared, so moving a property moves its element. Every type carries the schema
 * namespace through EbInvoice.Ns. Reference-typed properties left null are left out of the XML,
 * which is how optional parts such as the discount, the line order reference and the email
 * disappear.
 */
using System.Xml.Serialization;
using EIB.Engine.Interfaces;

namespace EIB.Engine.EIB61;

// The part of the ebInterface 6.1 invoice format (http://www.ebinterface.at/schema/6p1/) that the
// invoices of this program fill, in the schema's element order.

[XmlRoot("Invoice", Namespace = Ns)]
[XmlType(Namespace = Ns)]
public class EbInvoice : IEibInvoiceTypes
{
	public const string Ns = "http://www.ebinterface.at/schema/6p1/";

	/// <summary>
	/// Not serialised. FileName and LfdNr exist for IEibInvoiceTypes, giving the output file name
	/// and the running number.
	/// </summary>
	[XmlIgnore] public string FileName { get; set; }
	[XmlIgnore] public string LfdNr { get; set; }

	[XmlAttribute] public string GeneratingSystem { get; set; }
	/// <summary>
	/// These are the defaults of the root attributes. EibCreator sets only GeneratingSystem and
	/// DocumentTitle, so document type, currency and language keep these values.
	/// </summary>
	[XmlAttribute] public string DocumentType { get; set; } = "Invoice";
	[XmlAttribute] public string InvoiceCurrency { get; set; } = "EUR";
	[XmlAttribute] public string DocumentTitle { get; set; }
	[XmlAttribute] public string Language { get; set; } = "de";

	public string InvoiceNumber { get; set; }
	/// <summary>
	/// The date data type writes only the date part; any time of day on the DateTime is dropped.
	/// </summary>
	[XmlElement(DataType = "date")] public DateTime InvoiceDate { get; set; }
	public EbDelivery Delivery { get; set; }
	public EbBiller Biller { get; set; }
	public EbRecipient InvoiceRecipient { get; set; }
	public EbDetails Details { get; set; }
	/// <summary>
	/// XmlArrayItem makes one Tax element holding one TaxItem child per list entry.
	/// </summary>
	[XmlArrayItem("TaxItem")] public List<EbTaxItem> Tax { get; set; }
	public decimal TotalGrossAmount { get; set; }
	public decimal PayableAmount { get; set; }
	public EbPaymentMethod PaymentMethod { get; set; }
	public EbPaymentConditions PaymentConditions { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbDelivery
{
	[XmlElement(DataType = "date")] public DateTime Date { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbBiller
{
	public string VATIdentificationNumber { get; set; }
	public EbAddress Address { get; set; }
	public string InvoiceRecipientsBillerID { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbRecipient
{
	public string VATIdentificationNumber { get; set; }
	public EbOrderReference OrderReference { get; set; }
	public EbAddress Address { get; set; }
	public string BillersInvoiceRecipientID { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbOrderReference
{
	public string OrderID { get; set; }
	public string OrderPositionNumber { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbAddress
{
	public string Name { get; set; }
	public string Street { get; set; }
	public string Town { get; set; }
	public string ZIP { get; set; }
	public EbCountry Country { get; set; }
	public string Email { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbCountry
{
	/// <summary>
	/// CountryCode becomes an attribute and Name the element's text. A Country with only a code is
	/// therefore written as an empty element carrying the attribute.
	/// </summary>
	[XmlAttribute] public string CountryCode { get; set; }
	[XmlText] public string Name { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbDetails
{
	/// <summary>
	/// XmlElement on the list writes each ItemList directly, without a wrapper element. The list
	/// starts empty so that EibCreator can add to it at once.
	/// </summary>
	[XmlElement("ItemList")] public List<EbItemList> ItemList { get; set; } = [];
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbItemList
{
	public string HeaderDescription { get; set; }
	[XmlElement("ListLineItem")] public List<EbLineItem> ListLineItem { get; set; } = [];
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbLineItem
{
	public int PositionNumber { get; set; }
	public string Description { get; set; }
	public EbQuantity Quantity { get; set; }
	public decimal UnitPrice { get; set; }
	public EbOrderReference InvoiceRecipientsOrderReference { get; set; }
	public EbTaxItem TaxItem { get; set; }
	public decimal LineItemAmount { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbQuantity
{
	/// <summary>
	/// Every quantity carries this unit code unless it is set otherwise; EibCreator sets only
	/// Value.
	/// </summary>
	[XmlAttribute] public string Unit { get; set; } = "C62";
	[XmlText] public decimal Value { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbTaxItem
{
	public decimal TaxableAmount { get; set; }
	public EbTaxPercent TaxPercent { get; set; }
	public decimal TaxAmount { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbTaxPercent
{
	[XmlAttribute] public string TaxCategoryCode { get; set; }
	[XmlText] public decimal Value { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbPaymentMethod
{
	public EbBankTransaction UniversalBankTransaction { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbBankTransaction
{
	public EbAccount BeneficiaryAccount { get; set; }
	public string PaymentReference { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbAccount
{
	public string BIC { get; set; }
	public string IBAN { get; set; }
	public string BankAccountOwner { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbPaymentConditions
{
	[XmlElement(DataType = "date")] public DateTime DueDate { get; set; }
	public EbDiscount Discount { get; set; }
	public string Comment { get; set; }
}

[XmlType(Namespace = EbInvoice.Ns)]
public class EbDiscount
{
	[XmlElement(DataType = "date")] public DateTime PaymentDate { get; set; }
	public decimal Percentage { get; set; }
}
