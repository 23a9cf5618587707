/*
 * XmlSerializer types for a FatturaPA FPR12 invoice. FatturaCreator fills the tree under
 * FatturaElettronica, and the order in which properties are declared is the element order written.
 * The root's XmlType sets an empty namespace, and the Fe* types declare none. The fixed codes of
 * the format are property defaults that FatturaCreator never sets, and null references drop their
 * elements.
 */
using System.Xml.Serialization;
using EIB.Engine.Interfaces;

namespace EIB.Engine.FatturaPA;

// The part of the FatturaPA 1.2 format (FPR12, between private parties) that the invoices of this
// program fill, in the schema's element order. Only the root element is in the schema's
// namespace; amounts are strings with two decimals as the format demands.

[XmlRoot("FatturaElettronica", Namespace = Ns)]
[XmlType(Namespace = "")]
public class FatturaElettronica : IEibInvoiceTypes
{
	public const string Ns = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2";

	/// <summary>
	/// Kept out of the XML; they serve IEibInvoiceTypes as output file name and running number.
	/// </summary>
	[XmlIgnore] public string FileName { get; set; }
	[XmlIgnore] public string LfdNr { get; set; }

	/// <summary>
	/// Written as the versione attribute, with the same value as FormatoTrasmissione.
	/// </summary>
	[XmlAttribute("versione")] public string Versione { get; set; } = "FPR12";

	public FeHeader FatturaElettronicaHeader { get; set; }
	public FeBody FatturaElettronicaBody { get; set; }
}

public class FeHeader
{
	public FeTrasmissione DatiTrasmissione { get; set; }
	public FeSoggetto CedentePrestatore { get; set; }
	public FeSoggetto CessionarioCommittente { get; set; }
}

public class FeTrasmissione
{
	public FeIdFiscale IdTrasmittente { get; set; }
	public string ProgressivoInvio { get; set; }
	public string FormatoTrasmissione { get; set; } = "FPR12";
	public string CodiceDestinatario { get; set; }
	public string PECDestinatario { get; set; }
}

public class FeIdFiscale
{
	public string IdPaese { get; set; }
	public string IdCodice { get; set; }
}

public class FeSoggetto
{
	public FeAnagrafici DatiAnagrafici { get; set; }
	public FeSede Sede { get; set; }
	/// <summary>
	/// FatturaCreator fills IscrizioneREA and Contatti only for the supplier, so the customer
	/// element carries just DatiAnagrafici and Sede.
	/// </summary>
	public FeRea IscrizioneREA { get; set; }
	public FeContatti Contatti { get; set; }
}

public class FeAnagrafici
{
	public FeIdFiscale IdFiscaleIVA { get; set; }
	public string CodiceFiscale { get; set; }
	public FeAnagrafica Anagrafica { get; set; }
	public string RegimeFiscale { get; set; }
}

public class FeAnagrafica
{
	public string Denominazione { get; set; }
	public string Nome { get; set; }
	public string Cognome { get; set; }
}

public class FeSede
{
	public string Indirizzo { get; set; }
	public string NumeroCivico { get; set; }
	public string CAP { get; set; }
	public string Comune { get; set; }
	public string Provincia { get; set; }
	public string Nazione { get; set; }
}

public class FeRea
{
	public string Ufficio { get; set; }
	public string NumeroREA { get; set; }
	public string StatoLiquidazione { get; set; } = "LN";
}

public class FeContatti
{
	public string Email { get; set; }
}

public class FeBody
{
	public FeDatiGenerali DatiGenerali { get; set; }
	public FeBeniServizi DatiBeniServizi { get; set; }
	public FePagamento DatiPagamento { get; set; }
	/// <summary>
	/// Each attachment becomes its own Allegati element. A null list, as when the invoice has no
	/// additional attachments, writes none.
	/// </summary>
	[XmlElement("Allegati")] public List<FeAllegato> Allegati { get; set; }
}

public class FeDatiGenerali
{
	public FeDocumento DatiGeneraliDocumento { get; set; }
}

public class FeDocumento
{
	public string TipoDocumento { get; set; } = "TD01";
	public string Divisa { get; set; } = "EUR";
	/// <summary>
	/// Only the date part is written.
	/// </summary>
	[XmlElement(DataType = "date")] public DateTime Data { get; set; }
	public string Numero { get; set; }
	public string ImportoTotaleDocumento { get; set; }
}

public class FeBeniServizi
{
	/// <summary>
	/// Both lists start empty so that FatturaCreator can AddRange into them. Each entry is its own
	/// element, and all lines are written before all summaries.
	/// </summary>
	[XmlElement("DettaglioLinee")] public List<FeLinea> DettaglioLinee { get; set; } = [];
	[XmlElement("DatiRiepilogo")] public List<FeRiepilogo> DatiRiepilogo { get; set; } = [];
}

public class FeLinea
{
	public int NumeroLinea { get; set; }
	public string Descrizione { get; set; }
	/// <summary>
	/// Every line is one unit at its net price, which is why FatturaCreator sets PrezzoUnitario and
	/// PrezzoTotale to the same value.
	/// </summary>
	public string Quantita { get; set; } = "1.00";
	public string PrezzoUnitario { get; set; }
	public string PrezzoTotale { get; set; }
	public string AliquotaIVA { get; set; }
	public string Natura { get; set; }
}

public class FeRiepilogo
{
	public string AliquotaIVA { get; set; }
	public string Natura { get; set; }
	public string ImponibileImporto { get; set; }
	public string Imposta { get; set; }
	public string EsigibilitaIVA { get; set; } = "I";
}

public class FePagamento
{
	public string CondizioniPagamento { get; set; } = "TP02";
	public FeDettaglioPagamento DettaglioPagamento { get; set; }
}

public class FeDettaglioPagamento
{
	public string ModalitaPagamento { get; set; } = "MP05";
	[XmlElement(DataType = "date")] public DateTime DataScadenzaPagamento { get; set; }
	public string ImportoPagamento { get; set; }
	/// <summary>
	/// Stays null, and the element is left out, when the invoice names no bank account.
	/// </summary>
	public string IBAN { get; set; }
}

public class FeAllegato
{
	public string NomeAttachment { get; set; }
	public string FormatoAttachment { get; set; }
	/// <summary>
	/// The attachment bytes are written as base64 text.
	/// </summary>
	[XmlElement(DataType = "base64Binary")] public byte[] Attachment { get; set; }
}
