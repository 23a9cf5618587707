/*
 * Path and folder strings for PDF and Word handling, several of them settable, plus a short
 * VerhaltenPflichtfelder code and a FlattenPdf flag.
 */
namespace MeldaVex.DBLoader;
public interface IPdfConfiguration
{
  string PdfVorlagenPath { get; }
  string PdfDaten { get; set; }
  string PdfProtokolle { get; set; }
  string PdfErr { get; set; }
  string PdfPfad { get; set; }
  string WordVorlagen { get; }
  short VerhaltenPflichtfelder { get; }
  bool FlattenPdf { get; }
}
