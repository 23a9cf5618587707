/*
 * Builds the set of named record sets that the PDF parser reads data from. It adds three things to
 * the base data object: a price lookup, an insert into the EINGABE table that skips duplicates,
 * and a step that copies flue and fireplace values into the combined plant records. ApplyAnlage
 * finds the RAUCHFANG, FEUERSTAETTE and ANLAGEN sets by name, so those names must match the names
 * passed in LoadRecordSets.
 */
using PDF.Engine.Interfaces;
using PDF.Engine.RecordSets;
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using ScriptEngine;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records;
using QuaneNo;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.DataModuls
{
    public class ParserDataObjekt : ParserDataBasis, IEingabeScriptData
    {
        /// <summary>
        /// Holds the module fetched by the latest LoadPreise call. Every read of Preise overwrites
        /// it, and a failed lookup sets it to null.
        /// </summary>
        private IPreise preise;

        public ParserDataObjekt(DbController cont) : base(cont)
        {
            // The record sets are registered during construction, so they exist before any action
            // or script reads them.
            LoadRecordSets();
        }

        /// <summary>
        /// FRM_APPLY_ANLAGE is handled here so the combined flue records are filled before use; every
        /// other action id goes to the controller unchanged.
        /// </summary>
        public override object HandleAction(int actionid, object parameter)
        {
            if (actionid == UnitTypeDefs.FRM_APPLY_ANLAGE)
            {
                ApplyAnlage();
                return null;
            }
            return Controller.HandleAction(actionid, parameter);
        }

        /// <summary>
        /// The last argument of each constructor is the set's name. ApplyAnlage looks up ANLAGEN,
        /// RAUCHFANG and FEUERSTAETTE by these names, so renaming one here makes that lookup return
        /// null.
        /// </summary>
        private void LoadRecordSets()
        {
            RecordSets.Add(new RsObjekte(Controller, this, PrepareLoad, "OBJEKT"));
            RecordSets.Add(new RsKunden(Controller, this, PrepareLoad, "KUNDE"));
            RecordSets.Add(new RsParteien(Controller, this, PrepareLoad, "PARTEI"));
            RecordSets.Add(new RsAdressbuch(Controller, this, PrepareLoad, "ADRESSBUCH"));
            RecordSets.Add(new RsRauchfang(Controller, this, PrepareLoad, "RAUCHFANG"));
            RecordSets.Add(new RsFeuerstaette(Controller, this, PrepareLoad, "FEUERSTAETTE"));
            RecordSets.Add(new RsEmission(Controller, this, PrepareLoad, "EMISSION"));
            RecordSets.Add(new RsMessungen(Controller, this, PrepareLoad, "MESSUNGEN"));
            RecordSets.Add(new RsAufgaben(Controller, this, PrepareLoad, "AUFGABEN"));
            RecordSets.Add(new RsTermineErledigt(Controller, this, PrepareLoad, "TERMINERLEDIGT"));
            RecordSets.Add(new RsTermine(Controller, this, PrepareLoad, "TERMIN"));
            RecordSets.Add(new RsMangel(Controller, this, PrepareLoad, "MANGEL"));
            RecordSets.Add(new RsLeistungen(Controller, this, PrepareLoad, "LEISTUNG"));
            RecordSets.Add(new RsFirma(Controller, this, PrepareLoad, "FIRMA"));
            RecordSets.Add(new RsEingabe(Controller, this, PrepareLoad, "EINGABE"));
            RecordSets.Add(new RsMitarbeiter(Controller, this, PrepareLoad, "MITARBEITER"));
            RecordSets.Add(new RsMangelinhalt(Controller, this, PrepareLoad, "MANGELINHALT"));
            RecordSets.Add(new RsMessgeraete(Controller, this, PrepareLoad, "MESSGERAET"));
            RecordSets.Add(new RsAnlagen(Controller, this, PrepareLoad, "ANLAGEN"));
        }

        /// <summary>
        /// Each read reloads the price module, runs controller action VIEW_PREISE and republishes
        /// TOTALBRUTTO, so reading it twice repeats that work.
        /// </summary>
        public IPreise Preise => LoadPreise();

        private IPreise LoadPreise()
        {
            // The module is fetched again on every call. If it is missing or does not implement
            // IPreise, the method returns null without dispatching VIEW_PREISE or setting
            // TOTALBRUTTO.
            preise = Controller.DataProvider.GetDataModul("DataPreisberechnung") as IPreise;
            if (preise == null)
                return null;
            // VIEW_PREISE is dispatched before Brutto is read, so the global gets the value as it
            // stands after that action.
            Controller.HandleAction(UnitTypeDefs.VIEW_PREISE, 0);
            AddGlobal("TOTALBRUTTO", preise.Brutto);
            return preise;
        }

        /// <summary>
        /// Adds a row unless some record already matches every key=value pair. The pair
        /// reference=entry is appended to the caller's parameter list, so the call changes that
        /// list. It returns false for an empty entry, for an existing match, or when the table is
        /// not a RecordList&lt;PEingabe&gt;; it returns true only when a row is added.
        /// </summary>
        public bool AddEntry(string table, string reference, string entry, List<object> parameter)
        {
            if (string.IsNullOrEmpty(entry)) return false;
            var currentList = GetTable(table);
            // Example: reference "FELD" and entry "X" add the string "FELD=X". Every item in
            // parameter must be a string of this form, because both loops cast it to string and
            // split it on '='.
            parameter.Add($"{reference}={entry}");
            var found = false;
            foreach (IRecBase record in currentList)
            {
                // found is set to true for each record and cleared at the first pair whose value
                // differs, ignoring case. It ends true only if one record matches all pairs, and
                // an empty table leaves it false.
                found = true;
                foreach (var param in parameter)
                {
                    var item = ((string)param).Split('=');
                    // A null column value becomes null through ?. and never equals the expected
                    // text, so that record does not match.
                    if (!item[1].Equals(((IRec)record).GetValueIC(item[0])?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                    break;
            }
            if (found || currentList is not RecordList<PEingabe>)
                return false;
            IRecBase newRecord = new PEingabe();
            // A connection and a transaction are opened only when a row is to be added, and both
            // are disposed when the method returns.
            using var conn = DbConn.OpenDataConnection();
            using var trans = conn.GetDataTransaction(false);
            ((IRec)newRecord).SetValueIC(GetNextId(trans), "ID");
            foreach (var param in parameter)
            {
                var item = ((string)param).Split('=');
                ((IRec)newRecord).SetValueIC(item[1], item[0]);
            }
            currentList.Add(newRecord);
            (GetTable("EINGABE") as IRecordList)?.Post(trans, false);
            return true;
        }

        /// <summary>
        /// For each PAbgasanlage, copies values first from the RAUCHFANG record whose key equals
        /// its Id, then from the FEUERSTAETTE record keyed by SFeuer.Id if that record is an
        /// EFeuerstaette. If both copies write the same field, the fireplace value is the one that
        /// remains.
        /// </summary>
        public void ApplyAnlage()
        {
            var anlage = RecordSets.GetItemByName("ANLAGEN") as RsAnlagen;

            var rauchfangset = RecordSets.GetItemByName("RAUCHFANG") as RsRauchfang;
            var feuerstaetteset = RecordSets.GetItemByName("FEUERSTAETTE") as RsFeuerstaette;

            var rauchfaenge = rauchfangset? .GetDbList as RecordList<PRauchfang>;
            var feuerstaetten = feuerstaetteset? .GetDbList as RecordList<PFeuerstaette>;

            var anlagen = anlage?.GetDbList;
            // A missing ANLAGEN set or list ends the method. A missing flue or fireplace list only
            // skips its own copy, through the ?. lookups.
            if (anlagen == null)
                return;
            foreach (var rec in anlagen)
            {
                // Records of any other type in the list are left unchanged.
                if (rec is PAbgasanlage ab)
                {
                    if (ab.Id != null)
                    {
                        var rauchfang = rauchfaenge?.FindByKey(ab.Id.Value);
                        if (rauchfang != null)
                            ab.CopyValues(rauchfang);
                    }
                    if (ab.SFeuer?.Id != null)
                    {
                        var w = feuerstaetten?.FindByKey(ab.SFeuer.Id.Value);
                        if (w is EFeuerstaette ef)
                        {
                            ab.CopyFromFeuer(ef);
                        }
                    }
                }
            }
        }
    }
}
