/*
 * Adds PDF and Word template folder settings to the Winchim configuration. ReadIniEntry lets the
 * base class handle each Winchim.ini entry first and then picks up the PDF keys, matched by exact,
 * case-sensitive name. CheckStartupConfiguration, run by the base while reading, fills empty paths
 * with defaults under the data or program folder and creates the folders, ignoring any failure.
 */
using System;

namespace JALVORO.Config
{
	using System.IO;

	using LorleVel;

	using MeldaVex.DBLoader;

	public class PdfConfiguration : WinchimConfiguration, IPdfConfiguration
	{
		public string PdfVorlagen { get; set; }

		public string PdfDaten { get; set; }

		public string PdfErr { get; set; }

		public string PdfProtokolle { get; set; }

		public string PdfTemporaer { get; set; }

		public string WordVorlagen { get; set; }

		public string PdfPfad { get; set; }

		public short VerhaltenPflichtfelder => 1;

		public bool FlattenPdf { get; set; }

		public PdfConfiguration()
		{
			this.ReadConfiguration();
		}

		protected override string GetPdfVorlagenPath()
		{
			return PdfVorlagen;
		}

		protected override void ReadIniEntry(string name, string value)
		{
			base.ReadIniEntry(name, value);

			if (name.Equals("DATENBANK"))
			{
				DbParams.SetConnection(value, Environment.MachineName);
			}

			if (name.Equals("PDFVORLAGEN"))
			{
				this.PdfVorlagen = value;
			}

			if (name.Equals("PDFDATEN"))
			{
				this.PdfDaten = value;
			}

			if (name.Equals("PDFPROTOKOLLE"))
			{
				this.PdfProtokolle = value;
			}

			if (name.Equals("PDFTEMPORAER"))
			{
				this.PdfTemporaer = value;
			}

			if (name.Equals("PDFERROR"))
			{
				this.PdfErr = value;
			}

			// The VORLAGEN key sets the Word template folder, not a PDF one.
			if (name.Equals("VORLAGEN"))
			{
				WordVorlagen = value;
			}
			if (name.Equals("PDFPFAD"))
			{
				this.PdfPfad = value;
			}
		}

		protected override void CheckStartupConfiguration()
		{
			base.CheckStartupConfiguration();

			if (string.IsNullOrEmpty(PdfDaten))
			{
				// Example: with WinchimDatenDir D:\Winchim\Daten and no PDFDATEN entry, PdfDaten
				// becomes D:\Winchim\Daten\PDFDaten.
				PdfDaten = Path.Combine(WinchimDatenDir, "PDFDaten");
			}

			if (string.IsNullOrEmpty(PdfVorlagen))
			{
				PdfVorlagen = Path.Combine(WinchimDatenDir, "PDFVorlagen");
			}

			if (string.IsNullOrEmpty(PdfErr))
			{
				PdfErr = Path.Combine(WinchimDatenDir, "PDFError");
			}

			if (string.IsNullOrEmpty(WordVorlagen))
			{
				WordVorlagen = Path.Combine(WinchimDatenDir, "Vorlagen");
			}

			if (string.IsNullOrEmpty(PdfPfad))
			{
				PdfPfad = Path.Combine(WinchimProgDir, "PDF");
			}

			// PdfProtokolle, PdfTemporaer and PdfPfad get no folder here, but a DEL folder is made
			// under TempPath; any IO error silently skips the remaining creations.
			try
			{
				if (!Directory.Exists(PdfDaten))
				{
					Directory.CreateDirectory(PdfDaten);
				}

				if (!Directory.Exists(PdfVorlagen))
				{
					Directory.CreateDirectory(PdfVorlagen);
				}

				if (!Directory.Exists(WordVorlagen))
				{
					Directory.CreateDirectory(WordVorlagen);
				}

				if (!Directory.Exists(this.PdfErr))
				{
					Directory.CreateDirectory(PdfErr);
				}

				if (!Directory.Exists(Path.Combine(this.TempPath, "DEL")))
				{
					Directory.CreateDirectory(Path.Combine(this.TempPath, "DEL"));
				}
			}
			catch
			{
				// ignored
			}

		}
	}
}
