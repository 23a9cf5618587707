/*
 * Holds user and display settings as a serializable bag of plain properties on top of
 * BaseSettings. None of the setters validates or tracks changes, so whatever value a caller stores
 * is kept as it is. Only Rueckstaende (true) and ExklusiveTermintypen (empty string) have initial
 * values; every other member starts at its type's default. Copy hands out a shallow copy through
 * the IRecordSettings interface, and the explicit XmlFileName forwards to the inherited property.
 */
using System;
using LorleVel;
using RalbeDor;

namespace QuaneNo.Records
{
    /// <summary>
    /// Marked Serializable, so every field below, the backing fields included, is part of the
    /// serialized state.
    /// </summary>
    [Serializable]
    public class RecordSettings : BaseSettings, IRecordSettings
    {
        private bool alleMitarbeiter;
        private bool anzahlKehrgaengeAnzeigen;
        private string ausfuehrender;
        private bool fangStattStk;
        private bool kehrbuchtextVerwenden;
        private bool kehrschemaInErsterZeile;
        private int listentyp;
        private string mitarbeiter;
        /// <summary>
        /// Typed as object, so any value can be stored; a copy made by Copy shares the same
        /// instance.
        /// </summary>
        private object poolId;
        private string smsText;
        private EnumSortLeistung sortierungLeistung;
        private string tarifkategorie;
        private bool textInArbeitsliste;
        private string username;
        private EnumZusatzLeistung zusatzLeistung1;
        private EnumZusatzLeistung zusatzLeistung2;

        public bool Nachholkehrung { get; set; }
        public bool LeerObjekteLaden { get; set; }
        public bool NachDatumVorsortieren { get; set; }
        public SortOption Sortierung { get; set; }

        public bool LeereObjekte { get; set; }
        public bool NichtFaelligeObjekte { get; set; }
        public bool ErledigteTermine { get; set; }

        public bool LeistungenZweizeilig { get; set; }
        public bool NichtFaelligeLeistungenAusblenden { get; set; }

        public bool TextInArbeitsliste
        {
            get => textInArbeitsliste;
            set => textInArbeitsliste = value;
        }

        public bool AnzahlKehrgaengeAnzeigen
        {
            get => anzahlKehrgaengeAnzeigen;
            set => anzahlKehrgaengeAnzeigen = value;
        }

        public EnumSortLeistung SortierungLeistung
        {
            get => sortierungLeistung;
            set => sortierungLeistung = value;
        }

        public EnumZusatzLeistung ZusatzLeistung1
        {
            get => zusatzLeistung1;
            set => zusatzLeistung1 = value;
        }

        public EnumZusatzLeistung ZusatzLeistung2
        {
            get => zusatzLeistung2;
            set => zusatzLeistung2 = value;
        }

        public bool KehrschemaInErsterZeile
        {
            get => kehrschemaInErsterZeile;
            set => kehrschemaInErsterZeile = value;
        }

        public string Mitarbeiter
        {
            get => mitarbeiter;
            set => mitarbeiter = value;
        }

        public string Ausfuehrender
        {
            get => ausfuehrender;
            set => ausfuehrender = value;
        }

        /// <summary>
        /// Starts as true, unlike the other boolean settings, which start as false.
        /// </summary>
        public bool Rueckstaende { get; set; } = true;
        /// <summary>
        /// Initialised to an empty string, so reading ExklusiveTermintypen gives "" and not null
        /// until it is set.
        /// </summary>
        private string exklusiveTermintypen = "";
        public string ExklusiveTermintypen
        {
            get => exklusiveTermintypen;
            set => exklusiveTermintypen = value;
        }

        public string Username
        {
            get => username;
            set => username = value;
        }

        public bool KehrbuchtextVerwenden
        {
            get => kehrbuchtextVerwenden;
            set => kehrbuchtextVerwenden = value;
        }

        public bool RechnungstextVerwenden { get; set; }

        public bool FangStattStk
        {
            get => fangStattStk;
            set => fangStattStk = value;
        }

        public object PoolId
        {
            get => poolId;
            set => poolId = value;
        }

        public int VorgabeTermintyp { get; set; }
        public string VorgabeUeberprText { get; set; }
        public bool AlleMitarbeiter
        {
            get => alleMitarbeiter;
            set => alleMitarbeiter = value;
        }

        public int Listentyp
        {
            get => listentyp;
            set => listentyp = value;
        }

        public string SmsText
        {
            get => smsText;
            set => smsText = value;
        }

        public string Tarifkategorie
        {
            get => tarifkategorie;
            set => tarifkategorie = value;
        }

        public bool SuchcodeAnzeigen { get; set; }
        public bool UnterschriftUnterLeistungen { get; set; }
        public bool UnterschriftQuer { get; set; }
        public bool DreiUnterschriften { get; set; }
        public int BildQualitaet { get; set; }
        public bool KehrbuchNr { get; set; }
        public bool SwapKbNr { get; set; }
        public bool HideObjNr { get; set; }
        public bool PreiseBrutto { get; set; }
        public bool ArbeitszeitAnzeigen { get; set; }
        public bool ShowPreise { get; set; }
        public bool NurLieferscheine { get; set; }
        public bool Barinkasso { get; set; }
        public bool EditPreise { get; set; }
        public bool EditAdresse { get; set; }
        public bool EditLeistung { get; set; }
        public bool HidePlanleistung { get; set; }
        public string FilterNrTarife { get; set; }
        public bool BerechtigungenExternGesetzt { get; set; }
        public bool UnterschriftEingrenzen { get; set; }
        public string MaskeObjekt { get; set; }
        public string MaskePartei { get; set; }
        public bool WarnungPflichtfelder { get; set; }
        public short VerhaltenPflichtfelder { get; set; }
        public bool FormulareImHochformat { get; set; }
        public bool FormulareAutomatischOeffnen { get; set; }
        public string MaskeMessung { get; set; }
        public string MaskeFeuerstaette { get; set; }
        public string MaskeRauchfang { get; set; }
        public short FaelligkeitstypSonderarbeiten { get; set; }
        public short AuswahlMessdatum { get; set; }
        public bool AltanlagenAnzeigen { get; set; }
        public bool MaengelMitBeanstandung { get; set; }
        public short? Farbanzeige { get; set; }
        public bool QuittierteNotizen { get; set; }
        public bool FormularfelderBehalten { get; set; }

        public IRecordSettings Copy()
        {
            // MemberwiseClone makes a shallow copy: value-type settings are copied, but reference
            // members such as PoolId point to the same objects as the original. Strings are
            // immutable, so the two copies can change their string settings independently.
            return (IRecordSettings)MemberwiseClone();
        }

        string IRecordSettings.XmlFileName
        {
            // Explicit implementation that reads and writes the inherited XmlFileName.
            get => XmlFileName;
            set => XmlFileName = value;
        }
    }
}
