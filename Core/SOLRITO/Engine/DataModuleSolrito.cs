using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SOLRITO.Engine.Helper;
using SOLRITO.Engine.SolritoClients;
using SOLRITO.Engine.SolritoHandler;
using SOLRITO.Engine.SolritoInterfaces;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.TableEnhanced;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace SOLRITO.Engine
{
    public class DataModuleSolrito : DataModulBase, IViewModel, IObserver, IDisposable
    {
        #region enum GisCheckStateType

        public enum GisCheckStateType
        {
            GisChecked,
            NotGisChecked,
            Both,
            // the window's names: new boilers, catch up the GIS check, both
            Neu = NotGisChecked,
            Nachholen = GisChecked,
            Beide = Both
        } ;

        #endregion

        #region SolritoOptionen

        private class SolritoOptionen
        {
            private readonly string programmversion;

            public string Programmversion
            {
                get { return programmversion; }
            }

            private readonly int dbVersion;

            public int DbVersion
            {
                get { return dbVersion; }
            }

            public SolritoOptionen(IDataOptionen dmOptionen)
            {
                programmversion = dmOptionen.GetStrOption("UPD_VERSION");
                var version = dmOptionen.GetStrOption("DB_VERSION");
                dbVersion = MhFunctions.GetVersionNumber(version);
            }
        }

        #endregion

        #region Fields

        private readonly ISolritoStamm solritoStamm;
        private bool kesselGeladen;

        private DateTime vonDatum;
        private DateTime bisDatum;
        private string vonObjekt;
        private string bisObjekt;

        private int dbVersion;
        private SolritoBase solrito;
        private int currentLand;
        private bool running;

        public bool Running
        {
            get { return running; }
        }

        private SolritoSyncState syncState;

        public SolritoSyncState SyncState
        {
            get { return syncState; }
        }

        public GisCheckStateType GisCheckState { get; set; }
        public SolritoBase.SyncModus SyncMode { get; set; }

        public int Land
        {
            get { return currentLand; }
        }

        public bool NurKessel { get; set; }

        public bool NurMessungen { get; set; }

        public bool Nur100 { get; set; }

        private bool spielwiese;

        public bool Spielwiese
        {
            get { return spielwiese; }
            set
            {
                spielwiese = value;
                solrito = null;
                // Status der Verbindungsdaten in der Statusleiste anzeigen
                Controller.InvokeNotifyChange((int)Notification.UpdateZugangsdaten, Land);
            }
        }

        public bool WithError { get; set; }

        public DateTime VonDatum
        {
            get { return vonDatum; }
            set
            {
                // Any change to a filter value drops the loaded flag, so the next read of Kessel
                // runs the query again with the new value.
                if (vonDatum != value)
                    kesselGeladen = false;
                vonDatum = value;
            }
        }

        public DateTime BisDatum
        {
            get { return bisDatum; }
            set
            {
                if (bisDatum != value)
                    kesselGeladen = false;
                // Stores the end date as the chosen day plus 23.9 hours, so readings taken late on
                // the last day still fall inside the range; for example 2024-03-31 00:00 becomes
                // 2024-03-31 23:54. The change check compares the raw value against the shifted
                // one, so setting the same day again still resets the loaded flag.
                bisDatum = value.AddHours(23.9);
            }
        }

        public string VonObjekt
        {
            get { return vonObjekt; }
            set
            {
                if (vonObjekt != value)
                    kesselGeladen = false;
                vonObjekt = value;
            }
        }

        public string BisObjekt
        {
            get { return bisObjekt; }
            set
            {
                if (bisObjekt != value)
                    kesselGeladen = false;
                bisObjekt = value;
            }
        }

        private short firma;

        public short Firma
        {
            get { return firma; }
            set
            {
                if (firma != value) kesselGeladen = false;
                firma = value;
                SetBundesland();
            }
        }

        private List<SolritoChanges> changes;

        /// <summary>
        ///     Ermitteln der Änderungslist anhand der gesetzen Vorgaben.
        /// </summary>
        /// <param name="neu">Die Anlage ist neu und muss angelegt werden</param>
        /// <param name="changed">Die Anlage ist im Winchim bekannt, die Daten sind allerdings in der SOLRITO geändert worden</param>
        /// <param name="unchanged">
        ///     Die Anlage war in der SOLRITO geändert worden aber die SOLRITO-Daten haben sich inzwischen nicht mehr geändert.
        ///     (keine geänderten Adress- oder Betreiberdaten)
        /// </param>
        /// <param name="unbekannteAnlagen">Anlagen, die in der SOLRITO gefunden wurden, aber nicht in der Anlagenklassen der Kehrstelle enthalten sind.</param>
        /// <returns></returns>
        public IList<SolritoChanges> GetChangeList(bool neu, bool changed, bool unchanged, bool unbekannteAnlagen)
        {
            // Returns null until a change list was fetched; an entry is taken when it matches any
            // of the chosen groups.
            return changes?.Where(p =>
            {
                if ((p.ExternChanged && changed) ||
                    (!p.ZeitWinchim.HasValue && neu && (p.AnlageGefunden || unbekannteAnlagen)) ||
                    (!p.ExternChanged && p.ZeitWinchim.HasValue && unchanged))
                    return true;
                return false;
            }).ToList();
        }

        /// <summary>
        ///     Firmenliste der Firmen aus der Datenbank.
        /// </summary>
        public IList<short> GetFirmenliste
        {
            get { return solritoStamm.GetFirmenliste; }
        }

        public RecordList<EGemeinde> Gemeinden
        {
            get { return solritoStamm.Gemeinden; }
        }

        public RecordList<EAdresse> Strassen
        {
            get { return solritoStamm.Strassen; }
        }

        #endregion

        #region Construction

        public DataModuleSolrito(DbController cont) : base(cont)
        {
            // dbVerison muss vor allen Datenmodulabfragen gesetzt werden, ansonsten gab es Probleme mit der Upgrade-Datenbank!!!
            var dmOptionen = (IDataOptionen)Controller.DataProvider.GetDataModul("Optionen");
            var options = new SolritoOptionen(dmOptionen);

            solritoStamm = (ISolritoStamm)Controller.DataProvider.GetDataModul("SolritoStamm");
            solritoStamm.Version = options.Programmversion;
            dbVersion = options.DbVersion;
            // Job #15505: Das Bundesland entspricht immer dem Bundesland der Datenbank!
            currentLand = Controller.DevInfo.DbLoader.DbVersion.Land;
            kessel = new RecordList<RecordKessel>(DbConn, TableFactorySOLRITO.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion));
            kessel.GetExternalObject += KesselGetExternalObject;
            kessel.AfterPost += KesselAfterPost;
        }

        private void KesselAfterPost(object sender, AfterPostEventArgs<IRecBase> e)
        {
        }

        #endregion

        /// <summary>
        ///     Event für die Liste der Kessel, falls aus dem nicht geseteten Feld ein Wert ermittelt werden soll. Hier im Falle
        ///     der Brennstoffkoeffizienten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KesselGetExternalObject(object sender, GetObjectEventArgs e)
        {
            var k = sender as EFeuerstaette;
            if (k == null) return;
            if (e.Name.Equals("Koeffizienten"))
                e.Value = solritoStamm.GetBrennstoffKoeffizenten(k.Brennstofftyp.Trim());
        }

        public void Clear()
        {
            kesselGeladen = false;
            changes = null;
            kessel.Clear();
        }

        #region Properties

        private readonly RecordList<RecordKessel> kessel;

        public RecordList<RecordKessel> Kessel
        {
            get
            {
                if (!kesselGeladen)
                {
                    // SetBundesland is called first so the table's Land and the current client
                    // match the chosen company before the query is built.
                    var zugang = SetBundesland();
                    kessel.Clear();
                    // A limit of 0 means no row limit; Nur100 caps the list at 100 systems.
                    kessel.Table.Limit = Nur100 ? 100 : 0;
                    #region Laden der Anlagen

                    // NurKessel takes precedence over NurMessungen; when neither is set, systems
                    // are loaded either by their own status or because they have a matching
                    // emission, without a date range.
                    if (NurKessel)
                    {
                        // Anlagen Laden
                        if (GisCheckState == GisCheckStateType.Both)
                            kessel.Table.SqlCondition = "WHERE (F.HdbStatus='1' OR F.HdbStatus>='4')";
                        else if (GisCheckState == GisCheckStateType.GisChecked)
                            kessel.Table.SqlCondition = "WHERE (F.HdbStatus>'4')";
                        else if (GisCheckState == GisCheckStateType.NotGisChecked)
                            kessel.Table.SqlCondition = "WHERE (F.HdbStatus='1' OR F.HdbStatus='4')";
                    }
                    else if (NurMessungen)
                    {
                        // Anlagen mit Messung Laden
                        // Neue Anlagen (1) die vom Kehrer bereits mit Messungen versehen wurden dürfen nicht hier auftauchen
                        if (GisCheckState == GisCheckStateType.Both)
                            kessel.Table.SqlCondition = "WHERE F.HdbStatus<>'2' AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus='1' OR E.HdbStatus>='4') AND E.Datum>=@Vondatum AND E.Datum<=@Bisdatum))";
                        else if (GisCheckState == GisCheckStateType.GisChecked)
                            kessel.Table.SqlCondition = "WHERE F.HdbStatus<>'2' AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus>'4') AND E.Datum>=@Vondatum AND E.Datum<=@Bisdatum))";
                        else if (GisCheckState == GisCheckStateType.NotGisChecked)
                            kessel.Table.SqlCondition = "WHERE F.HdbStatus<>'2' AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus='1' OR E.HdbStatus='4') AND E.Datum>=@Vondatum AND E.Datum<=@Bisdatum))";
                        // The date parameters are only set in this branch, because only these
                        // conditions use @Vondatum and @Bisdatum.
                        kessel.Table.GetParameterByName("@Vondatum").Value = VonDatum;
                        kessel.Table.GetParameterByName("@Bisdatum").Value = BisDatum;
                    }
                    else
                    {
                        if (GisCheckState == GisCheckStateType.Both)
                            kessel.Table.SqlCondition = "WHERE ((F.HdbStatus='1' OR F.HdbStatus>='4')  OR (F.HdbStatus<>'2' AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus='1' OR E.HdbStatus>='4'))))";
                        else if (GisCheckState == GisCheckStateType.GisChecked)
                            kessel.Table.SqlCondition = "WHERE ((F.HdbStatus>'4')  OR F.HdbStatus<>'2' AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus>'4')))";
                        else if (GisCheckState == GisCheckStateType.NotGisChecked)
                            kessel.Table.SqlCondition = "WHERE ((F.HdbStatus='1' OR F.HdbStatus='4') OR F.HdbStatus<>'2' AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus='1' OR E.HdbStatus='4')))";
                    }
                    #endregion

                    
                    // Zusätzlich Bedingung Von- Bis-Objektnummer
                    if (VonObjekt != null)
                    {
                        // The status fragments below are rewritten by exact text match, so the
                        // object range is only applied where a status condition above is spelled
                        // exactly like this; changing the spelling of a status condition in the
                        // branches above silently drops the object filter. The range is inclusive
                        // at both ends and compared as strings.
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(F.HdbStatus='1' OR F.HdbStatus>='4')", "((F.HdbStatus='1' OR F.HdbStatus>='4') AND (F.Objekt >= @Vonobjekt AND F.Objekt <= @Bisobjekt))");
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(E.HdbStatus='1' OR E.HdbStatus>='4')", "((E.HdbStatus='1' OR E.HdbStatus>='4') AND (E.Objekt >= @Vonobjekt AND E.Objekt <= @Bisobjekt))");
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(F.HdbStatus='1' OR F.HdbStatus='4')", "((F.HdbStatus='1' OR F.HdbStatus='4') AND (F.Objekt >= @Vonobjekt AND F.Objekt <= @Bisobjekt))");
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(E.HdbStatus='1' OR E.HdbStatus='4')", "((E.HdbStatus='1' OR E.HdbStatus='4') AND (E.Objekt >= @Vonobjekt AND E.Objekt <= @Bisobjekt))");
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(F.HdbStatus>'4')", "((F.HdbStatus>'4') AND (F.Objekt >= @Vonobjekt AND F.Objekt <= @Bisobjekt))");
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(E.HdbStatus>'4')", "((E.HdbStatus>'4') AND (E.Objekt >= @Vonobjekt AND E.Objekt <= @Bisobjekt))");
                        kessel.Table.GetParameterByName("@Vonobjekt").Value = VonObjekt;
                        kessel.Table.GetParameterByName("@Bisobjekt").Value = BisObjekt;
                    }

                    #region Nur abzuweisende Anlagen

                    if (WithError)
                    {
                        // These rewrites run after the object range was inserted, so they must
                        // match text that survives that step; "F.HdbStatus='1'" also occurs inside
                        // the already widened fragments and is changed there too.
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("F.HdbStatus<>'2' AND", "");
                        // With WithError set, systems of status 2 take the place of status 1, and
                        // emissions of status 2 are accepted in addition to status 1.
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("F.HdbStatus='1'", "F.HdbStatus='2'");
                        kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("E.HdbStatus='1'", "E.HdbStatus='1' OR E.HdbStatus='2'");
                        // Tag marks the table as loaded in error mode (1) or normal mode (0) for
                        // whoever reads the table later.
                        kessel.Table.Tag = 1;
                    }
                    else
                        kessel.Table.Tag = 0;

                    #endregion

                    // Filterung des aktuellen Jahres, Überfälligkeit im aktuellen Jahr und Arbeitszeittracker
                    kessel.Table.GetParameterByName("@Jahr").Value = DateTime.Today.Year;
                    // The company parameter is set on every load so the list always follows the
                    // current Firma.
                    kessel.Table.GetParameterByName("@Firma").Value = Firma;

                    // Job#16334: Kärnten hat zwei Anlagenummern. Die AnlagenNummer wird nicht mehr von der SOLRITO übernommen, daher Textabsuche nach der AnlNr und dem Betriebstyp
                    // Job#19366 - 2019 - von 2020 Kärnten PKN-Zähler durch KG-Zähler der Kärnten CSV-SOLRITO ersetzt --> Check im GisCheck reicht nicht mehr, Filter für alle Kärntner Emissionen muss mit drin sein
                    AddSqlForLand(zugang.Land,kessel.Table);

                    kessel.Load();
                    kesselGeladen = true;
                }

                return kessel;
            }
        }

        private void AddSqlForLand(int land, TableDescription kesselTable)
        {
            // Only one regional clause applies per load, chosen by the region of the company's
            // access data.
            if (land == (int)TypSOLRITO.Niederoesterreich && !kesselTable.SqlCondition.Contains(@"AND F.AnlNr CONTAINING"))
                kesselTable.SqlCondition += " AND F.AnlNr CONTAINING '-'";
            else if (land == (int)TypSOLRITO.Kaernten2019 && !kesselTable.SqlCondition.Contains(@"AND CHAR_LENGTH(F.AnlNr)>8"))
                kesselTable.SqlCondition += " AND CHAR_LENGTH(F.AnlNr)>8";
            else if (land == (int)TypSOLRITO.Test && !kesselTable.SqlCondition.Contains(@"AND COALESCE(F.AnlNr, F.AnlagenNummer) IS NOT NULL"))
                kesselTable.SqlCondition += " AND COALESCE(F.AnlNr, F.AnlagenNummer) IS NOT NULL";
        }

        public IList<RecordKessel> KesselListe(GisCheckStateType gisCheck)
        {
            // The GIS split by status "6" only applies when NurKessel is set; otherwise the whole
            // loaded list is returned.
            if (NurKessel == false)
                return Kessel.ToList();
            if (gisCheck == GisCheckStateType.GisChecked)
                return Kessel.Where(p => "6".Equals(p.Hdbstatus)).ToList();
            if (gisCheck == GisCheckStateType.NotGisChecked)
                return Kessel.Where(p => !"6".Equals(p.Hdbstatus)).ToList();
            return Kessel.ToList();
        }

        #endregion

        #region Export der Anlagen in die Heizungsdatenbank

        /// <summary>
        /// Liest alle Heizanlagen aus der SOLRITO-API die seit dem Stichtag geändert wurden und vergleicht diese mit den Kehrdaten.
        /// Es werden nur Anlagen angezeigt, die entweder als neue Anlage gekennzeichnet sind oder deren Datumsstempel der letzten Einliestung zeitlich
        /// vor dem Datum der Änderung in der SOLRITO verändert wurde.
        /// Zurzeit werden die Anlagen ohne Emissionen und Prüfungen geliefert.
        /// </summary>
        /// <param name="checkGis">Der Checkstate der angezeigten Heizinag wird nicht berücksichtigt.</param>
        /// <param name="abDatum">Änderungsdatum, ohne Angabe ab dem 01.01.2000</param>
        /// <param name="unbekannteAnlagen"></param>
        public async Task GetChangesAsync(bool checkGis, DateTime? abDatum, bool unbekannteAnlagen, decimal blockNr, string gemeinde, string plz, string strasse)
        {
            if (!CheckLicence())
                return;
            // Verbindung mit Webservice herstellen
            InvokeDataChange((int)NotificationObserver.UpdateText, "Verbindungsaufbau");
            if (ConnectToSolrito(SyncMode))
            {
                InvokeDataChange((int)NotificationObserver.UpdateText, "Abrufen der Änderungen von der SOLRITO");
                changes = await solrito.GetChanges(checkGis, abDatum ?? new DateTime(2000, 1, 1), blockNr, gemeinde, plz, strasse);
                InvokeDataChange((int)NotificationObserver.UpdateListe, null);
                // Kessel nachladen
                await LoadKesselToChanges(changes, unbekannteAnlagen);
            }
        }

        /// <summary>
        /// Liest alle Heizanlagen aus der WinchimDB, die eine Anlagennummer führen und auf bestätigten Adressen stehen.
        /// Diese Änderungsliste kann dann entweder durch Synchronisation aktualisiert werden oder direkt an der SOLRITO mit den 
        /// aktuellen GIS-Daten zur Adresse geprüft und nach einbestätigung aktualisiert werden.
        /// </summary>
        /// <param name="solritoChanges">Liste der Änderungen</param>
        /// <param name="unbekannteAnlagen">true wenn die SOLRITO Anlagen enthält, die im DTK nicht vorhanden sind.</param>
        private async Task LoadKesselToChanges(List<SolritoChanges> solritoChanges, bool unbekannteAnlagen)
        {
            if (solritoChanges == null)
                return;
            // Systems are looked up here by system number alone, so one statement serves all
            // entries of the change list and only the parameter changes inside the loop.
            var table = TableFactorySOLRITO.GetFeuerstaetteFromAnlagennr();
            // Bei diesem Laden der Feuerungsanlagen über einer SQl-Query muss keine Berechtigung und keine Filterung auf die Firma etc erfolgen, da diese Anlge
            // über den GisCheck ohnehin nachgezogen bzw zugewiesen wird
            // Für das Update (ausschließlich DbEvo15, da das für CCT nicht funktioniert) soll aber das normale Table-Objekt verwendet werden.
            table.SqlGenerator = TableFactory.GetDsTableFeuerstaette();
            table.AutoGenerateChangeSql = true;
            table.SqlCondition = "WHERE F.AnlNr=@Anlnr";
            // Setting running lets StopSync end the loop after the current entry.
            running = true;
            using (var conn = DbConn.OpenDataConnection())
            {
                if (conn == null)
                    return;
                using (var trans = conn.GetDataTransaction(false))
                {
                    var cnt = 0;
                    InvokeDataChange((int)NotificationObserver.UpdateText, "Vergleich mit Winchim-Daten");
                    foreach (var change in solritoChanges)
                    {
                        var knl = new RecordList<RecordKessel>() { Table = table };
                        knl.Table.GetParameterByName("@Anlnr").Value = change.Anlagennummer;
                        knl.Load(trans); // Anlagenummer ist nicht eindeutig!

                        // Picks the first system that has no operator set or the same operator as
                        // the change, because the system number can occur more than once.
                        var kessel = knl.FirstOrDefault(p => string.IsNullOrEmpty(p.Hdbbetrieb) || change.Kehrgebiet.Equals(p.Hdbbetrieb)); // erste Anlage, diese Bedingung führt potenziell dazu, dass Änderungen in der SOLRITO nicht beachtet werden!
                        if (kessel != null) // Anlage gefunden
                        {
                            change.ZeitWinchim = kessel.Hdbdatum;
                            change.Feuerstaette = kessel;
                            // The GIS check counts as done when Gwz1 has a value.
                            kessel.GisCheckOk = kessel.Gwz1.HasValue;
                        }
                        else if (unbekannteAnlagen)
                        {
                            InvokeDataChange((int)NotificationObserver.UpdateText, change.Anlagennummer + " nicht im Winchim gefunden --> Daten aus SOLRITO laden.");
                            // A system missing locally is fetched from the remote database only
                            // when unknown systems were asked for.
                            var anlage = await solrito?.GetAnlage(change.Anlagennummer, change.Kehrgebiet);
                            if (anlage != null)
                                change.SetAnlageDaten(anlage);
                        }

                        change.Loaded = true;
                        // The UI is notified for the 1st, 11th, 21st and so on entry, which keeps
                        // the number of updates down for long lists.
                        if (cnt++ % 10 == 0) // der nächste 10er fertig!
                            InvokeDataChange((int)NotificationObserver.UpdateControl, change);
                        if (!running)
                            break;
                    }
                }
            }

            InvokeDataChange((int)NotificationObserver.UpdateText, "Vorgang beendet");
        }

        /// <summary>
        ///     Rückschreiben der Anlagen (wichtig für die Synchronisation mit der SOLRITO, ohne nicht, kein Gis-Check möglich).
        ///     Hier werden aber auch die Anlagen aktualsiert, die als neue Anlagen von der SOLRITO in die Kehr-Datenbank synchronisiert
        ///     werden wollen. --> neu = true
        /// </summary>
        /// <param name="neu"></param>
        /// <param name="changed"></param>
        public async Task WriteBack(bool neu, bool changed)
        {
            if (!CheckLicence())
                return;
            var table = TableFactorySOLRITO.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion);
            using (var conn = DbConn.OpenDataConnection())
            {
                if (conn == null)
                    return;
                using (var trans = conn.GetDataTransaction(false))
                {
                    running = true;
                    // Only entries whose comparison already ran (Loaded) are written back;
                    // unchanged entries and unknown systems are left out.
                    var changesToSave = GetChangeList(neu, changed, false, false)?.Where(p => p.Loaded).ToList();
                    if (changesToSave == null)
                        return;
                    foreach (var change in changesToSave)
                    {
                        if (!running)
                            break;
                        var write = false;
                        // A new entry without a local system gets an empty record;
                        // InternalWriteBackAsync then rejects it as not defined locally, because
                        // AnlageVorhanden is false.
                        if (neu && change.Feuerstaette == null)
                        {
                            change.Feuerstaette = new RecordKessel() { Table = table };
                            change.AnlageVorhanden = false;
                            write = true;
                        }
                        else if (changed && change.Feuerstaette != null)
                        {
                            change.AnlageVorhanden = true;
                            write = true;
                        }
                        if (write)
                        {
                            await InternalWriteBackAsync(change, trans);
                            InvokeDataChange((int)NotificationObserver.UpdateControl, change);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schreibt die Anlageninfo zurück. Wird verwendet, wenn die neue Anlagennummer im GisCheck manuell nachgetragen wurde. 
        /// </summary>
        /// <param name="change"></param>
        /// <returns></returns>
        public async Task WriteBackSingle(SolritoChanges change)
        {
            var table = TableFactorySOLRITO.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion);
            using (var conn = DbConn.OpenDataConnection())
            {
                using (var trans = conn.GetDataTransaction(false))
                {
                    // AnlageVorhanden must be set before the empty record is created, otherwise a
                    // missing system would count as present.
                    change.AnlageVorhanden = change.Feuerstaette != null;
                    if (change.Feuerstaette == null)
                        change.Feuerstaette = new RecordKessel {Table = table};
                    await InternalWriteBackAsync(change, trans);
                }
            }
        }

        private async Task InternalWriteBackAsync(SolritoChanges change, IDataTransaction trans)
        {
            // Entries without a local system are only marked as errors and never written.
            if (!change.AnlageVorhanden)
            {
                change.ErrorMess = "Anlagennummer nicht in Winchim definiert";
                change.Error = true;
                return;
            }
            // Data is only written locally when the data sheet was fetched, the client accepted
            // the write and the client is not in read-only debug mode.
            if (await solrito.GetAnlageDatenblatt(change) && solrito.WriteToWinchim(change) && solrito.DebugMode != SolritoBase.DebugModeType.ReadOnly)
            {
                var store = new DMStoreKessel(Controller);
                store.WriteToWinchim(trans, change);
            }
        }

        #endregion

        /// <summary>
        ///     Synchronisation der Anlagen mit der Heizungsdatenbank.
        /// </summary>
        public async Task SyncToSolrito(RecordKessel recKessel)
        {
            if (!CheckLicence())
                return;
            if (recKessel == null)
                return;
            if (!ConnectToSolrito(SyncMode))
                return;
            await SyncAnlageAsync(recKessel);
            FinishSync();
        }

        private void FinishSync()
        {
            solrito?.FinishSync();
        }

        private bool CheckLicence()
        {
            var lic = ((IWinchimConfiguration)Controller.DevInfo.Config).IsLicenced("Heizungsdatenbank", true, (int)Parameter.OK);
            if (!lic)
                InvokeDataChange((int)NotificationObserver.Error, "Das Synchronisationsprogramm zur Heizungsdatenbank ist nicht lizensiert!\n");
            return lic;
        }

        /// <summary>
        ///     Synchronisation aller annzuzeigenden Anlagen mit der Heizungsdatenbank
        /// </summary>
        public async Task SyncToSolritoAsync(GisCheckStateType cbGisChecked)
        {
            if (!CheckLicence())
                return;
            running = true;
            try
            {
                InvokeDataChange((int)NotificationObserver.StartSync, null);
                if (ConnectToSolrito(SyncMode))
                {
                    // The count shown is the full loaded list; when GIS filtering applies, fewer
                    // systems may actually be synced.
                    InvokeDataChange((int)NotificationObserver.UpdateText, kessel.Count + " Feuerungsanlagen zu synchronisieren");
                    foreach (var feuerstaette in KesselListe(cbGisChecked))
                    {
                        InvokeDataChange((int)NotificationObserver.UpdateProgress, feuerstaette);
                        await SyncAnlageAsync(feuerstaette);
                        InvokeDataChange((int)NotificationObserver.UpdateProgress, feuerstaette);
                        // Stops when the client requests a stop or StopSync was called, after the
                        // current system is finished.
                        if (solrito.StopProcessing || !running)
                        {
                            InvokeDataChange((int)NotificationObserver.UpdateText, "Abbruch!");
                            break;
                        }
                    }

                    if (solrito.StopProcessing == false && running)
                        InvokeDataChange((int)NotificationObserver.UpdateText, "Fertig");
                }
            }
            finally
            {
                // The finally block resets running and notifies EndSync even if connecting or
                // syncing throws.
                running = false;
                solrito.FinishSync();
                // Funktion EndSync müsste vom DataModul Solrito angestoßen werden. Da ohnehin nach der eigentlichen Syncfunktion ausgelöst wird, wird die während Endsync ohnehin abgearbeitet.
                InvokeDataChange((int)NotificationObserver.EndSync, null);
            }
        }

        /// <summary>
        /// Zu Beginn für die Anzeige wird eventuell erfolgte interne Änderungen als erledigt gesetzt, die GIS-Prüfung wiederholt.
        /// Update ist wichtig, damit SOLRITO-Export die Anlagen in die Geocom-Tabelle exportiert!
        /// </summary>
        /// <returns></returns>
        public async Task  GisCheckAllAsync()
        {
            if (!CheckLicence())
                return;
            if (changes == null)
                return;
            running = true;
            try
            {
                InvokeDataChange((int)NotificationObserver.StartSync, null);
                if (ConnectToSolrito(SyncMode))
                {
                    InvokeDataChange((int)NotificationObserver.UpdateText, kessel.Count + " GIS-Check nachholen");
                    // Only entries whose address check is not done are processed; entries without
                    // a local system are skipped but still check for a stop.
                    foreach (var change in changes.Where(p => p.Adresscheck == false))
                    {
                        if (change.Feuerstaette != null)
                        {
                            InvokeDataChange((int)NotificationObserver.UpdateGisCheck, change);
                            await SyncAnlageAsync(change.Feuerstaette);
                            InvokeDataChange((int)NotificationObserver.UpdateGisCheck, change);
                        }
                        if (solrito.StopProcessing || !running)
                        {
                            InvokeDataChange((int)NotificationObserver.UpdateText, "Abbruch!");
                            break;
                        }
                    }

                    if (solrito.StopProcessing == false && running)
                        InvokeDataChange((int)NotificationObserver.UpdateText, "Fertig");
                }
            }
            finally
            {
                running = false;
                // Funktion EndSync müsste vom DataModul Solrito angestoßen werden. Da ohnehin nach der eigentlichen Syncfunktion ausgelöst wird, wird die während Endsync ohnehin abgearbeitet.
                InvokeDataChange((int)NotificationObserver.EndSync, null);
            }
        }

        /// <summary>
        /// Entfernen der Anlage aus der temporären SOLRITO-Liste.
        /// </summary>
        /// <param name="item"></param>
        public void RemoveItem(SolritoChanges item)
        {
            changes.Remove(item);
        }

        private async Task SyncAnlageAsync(RecordKessel d)
        {
            using (var conn = DbConn.OpenDataConnection())
            {
                using (var trans = conn.GetDataTransaction(false))
                {
                    // The record is locked before syncing so a system open for editing elsewhere
                    // is not overwritten; in that case it is marked as status 2 with a message
                    // instead.
                    if (trans.LockRecord(d))
                    {
                        await solrito.SyncKesselAsync(d);
                        // The local record is only saved when the sync did not end in an error and
                        // the client is not read-only.
                        if (solrito.SolritoSyncResult != SolritoSyncResult.Error)
                        {
                            var dmStore = new DMStoreKessel(Controller);
                            if (solrito.DebugMode != SolritoBase.DebugModeType.ReadOnly)
                                dmStore.PostKessel(trans, d);
                        }
                    }
                    else
                    {
                        d.Hdberrmess = "Datensatz ist gerade in Bearbeitung. --> Bitte in Winchim speichern!";
                        d.Hdbstatus = "2";
                    }
                }
            }
        }

        ~DataModuleSolrito()
        {
            Dispose(false);
        }

        public void StopSync()
        {
            running = false;
        }

        public void SetDebug(SolritoBase.DebugModeType debugModeType)
        {
            if (ConnectToSolrito(SyncMode))
                solrito.SetDebug(debugModeType);
        }

        private bool ConnectToSolrito(SolritoBase.SyncModus syncModus)
        {
            // Each region gets its own client type; any region not listed falls back to SolritoStmk.
            SolritoBase CreateSolritoClient(int land)
            {
                if (land == (int)TypSOLRITO.Kaernten2019)
                    return new SolritoCsv(solritoStamm, Spielwiese);
                if (land == (int)TypSOLRITO.Niederoesterreich)
                    return new SolritoNoe(solritoStamm, Spielwiese);
                if (land == (int)TypSOLRITO.Salzburg)
                    return new SolritoSbg(solritoStamm, Spielwiese);
                if (land == (int)TypSOLRITO.StMichael)
                    return new SolritoSbg(solritoStamm, Spielwiese);
                if (land == (int)TypSOLRITO.Oberoesterreich)
                    return new SolritoOoe(solritoStamm, Spielwiese);
                if (land == (int)TypSOLRITO.Test)
                    return new SolritoCsv(solritoStamm, Spielwiese);
                return new SolritoStmk(solritoStamm, Spielwiese);
            }

            var zugang = SetBundesland();
            // The client is created once and reused; setting Spielwiese or changing to a company
            // of another region clears it so the next connect builds a matching client.
            if (solrito == null)
            {
                solrito = CreateSolritoClient(zugang.Land);
                solrito.SearchAnlage += Solrito_SearchAnlage;
                solrito.RegisterObserver(this);
            }
            return solrito.ConnectToWebService(zugang, SyncMode);
        }

        private Zugangsdaten SetBundesland()
        {
            var zugang = solritoStamm.GetZugangsdaten(Firma);
            // A company in a different region drops the current client, since each client is tied
            // to one region.
            if (currentLand != zugang.Land)
                solrito = null;
            kessel.Table.DbInfo.Land = zugang.Land;
            currentLand = zugang.Land;
            // Job #15505: erledigt, wurde in der Stammdatenverwaltung als Auswahlbox umgestellt. Statt Kehrgebiet wird nun das Bundesland andgezeigt.
            Controller.InvokeNotifyChange((int)Notification.UpdateZugangsdaten, currentLand);
            return zugang;
        }

        private void Solrito_SearchAnlage(object sender, SolritoBase.AnlageSearchEventArgs e)
        {
            var rl = new RecordList<EFeuerstaette>(DbConn, TableFactory.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion));
            rl.Table.SqlCondition = "WHERE AnlNr=@Anlnr";
            rl.Table.GetParameterByName("@Anlnr").Value = e.AnlageNr;
            // Success needs both a successful load and at least one row; the first row is taken
            // when the number occurs more than once.
            e.Success = rl.Load() && rl.Any();
            if (e.Success)
                e.Kessel = rl[0];
        }

        #region Wenn SOLRITO die Adresskorrektur selbst übernimmt, dann brauchen wir nur einen Wert setzen!

        public void NotifyStateChange(IPublisher sender)
        {
            var status = sender.GetState();
            syncState = status as SolritoSyncState;
            // Change messages are passed on to the controller; any other state is shown as status
            // text.
            if (syncState?.MessId == (int)NotificationObserver.DmKesselHasChanged)
                Controller.HandleAction(syncState.MessId, syncState);
            else if (syncState?.MessId == (int)Notification.HeizungssystemHasChanged)
                Controller.HandleAction(syncState.MessId, syncState);
            else if (syncState?.MessId == (int)Notification.HausanschlussHasChanged)
                Controller.HandleAction(syncState.MessId, syncState);
            else if (syncState?.MessId == (int)Notification.KonzessionHasChanged)
                Controller.HandleAction(syncState.MessId, syncState);
            else
                InvokeDataChange((int)NotificationObserver.UpdateText, status);
        }

        /// <summary>
        ///     Diese Funktion nimmt vom UI die Vorgaben der GIS-Adresskorrektur entgegen.
        /// </summary>
        /// <param name="item"></param>
        public void SetGisAdress(IStandortType item, bool suspend, bool changeAdress)
        {
            // Suspending clears the address suggestion; a null item without suspend marks the
            // address check as failed and needs an existing GisAdress.
            if (suspend)
                syncState.GisAdress = null;
            else if (item == null)
            {
                syncState.GisAdress.adresscheck = false;
                syncState.GisAdress.adresscheckSpecified = true;
            }
            else
            {
                syncState.GisAdress = item;
                syncState.Kessel.GisChangeAdr = changeAdress ? 1 : 0;
            }
        }
        #endregion

        public bool CheckDbVersion()
        {
            // Compared against the version number read from DB_VERSION at construction.
            return dbVersion >= SolritoConstants.SOLRITO_REQUIERED_DB_VERSION;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Called from the finalizer with false; then nothing is released, because the client
            // may already be finalized.
            if (!disposing)
                return;
            // The observer is removed before disposing so the client no longer calls back into
            // this module.
            solrito?.RemoveObserver(this);
            solrito?.Dispose();
            solrito = null;
        }
    }
}
