using System.IO;
using System.Windows.Forms;
using SOLRITO.Engine.SolritoClients.CsvTypes;
using static SOLRITO.Engine.SolritoClients.SolritoBase;
using WINExtensions;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Base;
using RalbeDor;
using static SOLRITO.Engine.SolritoClients.SolritoBase.Constants;
using SOLRITO.Engine.SolritoClients;
using SOLRITO.Engine.SolritoInterfaces;

namespace SOLRITO.Engine.SolritoHandler
{
    /// <summary>
    /// Ausgelagerter Code für unterschiedliche Länder, um die gleichbleibende
    /// SolritoFactory von Special-Code freizumachen
    /// Deshalb diese Klasse ohne Migrationsmöglichkeit
    /// </summary>
    internal class SolritoCsvLandFactory
    {
        /// <summary>
        /// The country in these access details picks the export format for every method.
        /// </summary>
        private Zugangsdaten zugangsdaten;
        private ISolritoStamm hdbstamm;
        public string ErrorMessage { get; private set; }

        public SolritoCsvLandFactory(Zugangsdaten zg, ISolritoStamm hdbstm)
        {
            // Zugangsdaten haben für den Typ des Exportes also das gewünschte Land die entscheidenden Kennzeichen
            this.zugangsdaten = zg;
            this.hdbstamm = hdbstm;
        }

        // das File wird nicht länger zeilenweise geöffnet, aufgebaut und geschrieben
        // wir brauchen den vollständigen Datensatz in einem String
        // außerdem wissen wir ab sofort, ob es um eine Anlage oder ein Prüfergebnis geht
        // Wenn jemals das Datenformat in PB geändert wird, muss hier eine
        // Übergeordnete Entscheidung getroffen werden
        public string CreateRecord(RecordKessel d, SyncModus syncMode)
        {
            // Only Burgenland produces installation records. Other countries get null.
            this.ErrorMessage = "";

            // OBLIGO 2.0 braucht erst gar kein fsin-String
            if (zugangsdaten == null)
                return null;

            if (zugangsdaten.Land == (int)Constants.ESolritoLand.BgldObligo)
                return SolritoClients.HclBgldAnlage.CreateRecord(d, zugangsdaten);

            return null;
        }

        public string CreateRecord(RecordKessel d, RecordMessung messung)
        {
            this.ErrorMessage = "";

            // OBLIGO 2.0 braucht erst gar kein fsin-String
            if (zugangsdaten == null)
                return null;

            // Burgenland builds inspection reports, Italy builds measurement records, and any
            // other country gets null.
            if (zugangsdaten.Land == (int) Constants.ESolritoLand.BgldObligo)
                return SolritoClients.HclBgldPruefbericht.CreateRecord(d, messung, hdbstamm);

            if(zugangsdaten.Land == (int)Constants.ESolritoLand.Italien)
                return SolritoClients.HclItalien.CreateRecord(d, messung);

            return null;
        }

        public string AddHeader(SyncModus syncMode)
        {
            this.ErrorMessage = "";

            // OBLIGO 2.0 braucht erst gar kein fsin-String
            if (zugangsdaten == null)
                return null;

            if (zugangsdaten.Land == (int)Constants.ESolritoLand.BgldObligo)
            {
                // Every mode except measurement-only uses the installation header.
                if (syncMode != SyncModus.NurMessung)
                    return SolritoClients.HclBgldAnlage.CreateHeader();
                else
                    return SolritoClients.HclBgldPruefbericht.CreateHeader();
            }

            if (zugangsdaten.Land == (int)Constants.ESolritoLand.Italien)
                return SolritoClients.HclItalien.CreateHeader(zugangsdaten);

            return null;
        }

        public bool CheckRecord(RecordKessel d)
        {
            this.ErrorMessage = "";

            // OBLIGO 2.0 braucht erst gar kein fsin-String
            if (zugangsdaten == null)
                return false;

            if (zugangsdaten.Land == (int)Constants.ESolritoLand.BgldObligo)
                return SolritoClients.HclBgldAnlage.CheckRecord(d);

            if(zugangsdaten.Land == (int)Constants.ESolritoLand.Italien)
                return SolritoClients.HclItalien.CheckRecord(d);

            return false;
        }

        public bool CheckRecord(RecordKessel d, RecordMessung messung)
        {
            this.ErrorMessage = "";

            // OBLIGO 2.0 braucht erst gar kein fsin-String
            if (zugangsdaten == null)
                return false;

            // For Burgenland the measurement is not checked, only the installation.
            if (zugangsdaten.Land == (int)Constants.ESolritoLand.BgldObligo)
                return SolritoClients.HclBgldAnlage.CheckRecord(d);

            if (zugangsdaten.Land == (int)Constants.ESolritoLand.Italien)
                return SolritoClients.HclItalien.CheckRecord(d, messung);

            return false;
        }

        /// <summary>
        /// Einzelfall: Italien produziert keine Dateinamen. Müssen also erst aus den vom Kunden vergebenen Kennziffern
        /// zusammengesetzt werden.
        /// Kehrgebiet (26.0) für Adige (alle Kehrbezirke) wird hier zu 26_0.txt
        /// </summary>
        public FileInfo GetFileName(SyncModus syncMode)
        {
            // Einzelfall: Italien produziert keine Dateinamen. Müssen also erst aus den 
            // vom Kunden vergebenen Kennziffern zusammengesetzt werden.
            // Kehrgebiet (26.0) für Adige (alle Kehrbezirke) wird hier zu 26_0.txt
            if (this.zugangsdaten.Land == (int)Constants.ESolritoLand.Italien)
            {
                if (string.IsNullOrEmpty(zugangsdaten.Kehrgebiet))
                {
                    ErrorMessage = "Angabe für Kehrgebiet im Firmenstamm fehlt";
                    return null;
                }

                // Dots become underscores, so "26.0" gives 26_0.
                return SolritoFileHelper.GetMISFile(zugangsdaten.Kehrgebiet.Replace('.', '_'));
            }

            // For other countries the user picks the file. Cancelling yields null and sets the
            // message.
            FileInfo fi = SolritoFileHelper.GetFileName(syncMode == SyncModus.NurMessung ? "Dateiname Prüfberichte" : "Dateiname Anlagedaten");
            if (fi != null)
                return fi;
            else
            {
                ErrorMessage = "Keine Datei ausgewählt";
                return null;
            }
        }
    }
}
