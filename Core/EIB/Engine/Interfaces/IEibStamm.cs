using LorleVel;
using QuaneNo.Records;
using RalbeDor;

namespace EIB.Engine.Interfaces;

/// <summary>
/// Master data of the e-invoice module: the companies with their portal access data, the options
/// the invoices need, and the PDF and debug folders.
/// </summary>
public interface IEibStamm : IDataModul
{
	Zugangsdaten GetZugangsdaten(short firma);
	List<short> GetFirmenliste { get; }
	string Version { get; set; }
	int Skontotage { get; set; }
	string PauschalText { get; set; }
	bool AttachmentRequired { get; set; }
	RecordFirma GetFirma(short firmaNr);
	bool StoreFirmaSettings(RecordFirma firma);
	string PdfPath { get; }
	string DebugPath { get; }
	void SetDebug(bool inDebug);
}

/// <summary>
/// A built e-invoice: serialised with XmlSerializer into PdfPath\FileName; LfdNr is kept in the
/// invoice's Eibmessage until it is delivered.
/// </summary>
public interface IEibInvoiceTypes
{
	string FileName { get; }
	string LfdNr { get; }
}
