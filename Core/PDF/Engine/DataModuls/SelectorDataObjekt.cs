/*
 * Runs the selection queries used by the PDF selector. Each Load method takes a table description
 * from TableFactoryPdf for the current database version, fills its named parameters, loads a
 * RecordList into a field and returns that list. Loads of the same kind share one field, so each
 * call replaces the list held from the previous call. Most list loads add one placeholder row with
 * only Bezeichnung set when the query finds nothing. LoadObjekte and LoadJahresobjekte return
 * empty results as they are, and LoadParteien always puts two fixed entries first. FilterTable
 * narrows a list that has already been loaded, using a template's filters.
 */
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using LorleVel;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.DataModuls
{
    public class SelectorDataObjekt : DataModulBase, IPdfSelector
    {
        /// <summary>
        /// Each field holds the list from the latest load of its kind. The next load of that kind
        /// replaces it rather than adding to it.
        /// </summary>
        private RecordList<DGFeuerstaette> feuerstaetten;
        private RecordList<DGObjekt> jahresobjekte;
        private RecordList<DGLeistung> leistungen;
        private RecordList<DGPartei> parteien;
        private RecordList<DGRauchfang> rauchfaenge;
        private RecordList<DGTerminErledigt> terminerledigt;

        public SelectorDataObjekt(DbController cont) : base(cont) { }

        public IRecordList LoadObjekte(string nummer)
        {
            var tableDescription = TableFactoryPdf.GetObjekteSelection(DevInfo.DbLoader.DbVersion);
            // Wraps nummer in % wildcards, so "123" is sent as "%123%". An empty result gets no
            // placeholder row.
            tableDescription.GetParameterByName("@Nummer").Value = "%" + nummer + "%";
            jahresobjekte = new RecordList<DGObjekt>(DbConn, tableDescription);
            jahresobjekte.Load();
            return jahresobjekte;
        }

        public IRecordList LoadJahresobjekte(string nummer, string name, string strasse)
        {
            var tableDescription = TableFactoryPdf.GetJahresobjekteSelection(DevInfo.DbLoader.DbVersion);
            // A number shorter than 10 characters gets a trailing %, so "4711" is sent as "4711%".
            // A number of 10 or more characters is sent without a wildcard. A null nummer throws
            // here on Length.
            tableDescription.GetParameterByName("@Nummer").Value = nummer + (nummer.Length < 10 ? "%" : "");
            tableDescription.GetParameterByName("@Titelname").Value = "%" + name + "%";
            tableDescription.GetParameterByName("@Adresse").Value = "%" + strasse + "%";
            // The current calendar year is passed as a short.
            tableDescription.GetParameterByName("@Jahr").Value = (short)DateTime.Today.Year;
            jahresobjekte = new RecordList<DGObjekt>(DbConn, tableDescription);
            jahresobjekte.Load();
            // Titelname and Adresse are trimmed after loading. A null in either column throws
            // here.
            foreach (var tw in jahresobjekte)
            {
                tw.Titelname = tw.Titelname.Trim();
                tw.Adresse = tw.Adresse.Trim();
            }
            return jahresobjekte;
        }

        public IRecordList LoadFeuerstaettenFromPartei(string partei)
        {
            var tableDescription = TableFactoryPdf.GetFeuerstaetteSelectionFromPartei(DevInfo.DbLoader.DbVersion);
            // The text goes through ToNullableInt, so a value that is not a number is sent as 0
            // instead of raising an error.
            tableDescription.GetParameterByName("@Parteiid").Value = ToNullableInt(partei);
            feuerstaetten = new RecordList<DGFeuerstaette>(DbConn, tableDescription);
            feuerstaetten.Load();
            if (feuerstaetten.Count == 0)
                feuerstaetten.Add(new DGFeuerstaette { Bezeichnung = "Keine Feuerstaette verfügbar" });
            return feuerstaetten;
        }

        public IRecordList LoadFeuerstaettenFromAll(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetFeuerstaetteFromAll(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            feuerstaetten = new RecordList<DGFeuerstaette>(DbConn, tableDescription);
            feuerstaetten.Load();
            if (feuerstaetten.Count == 0)
                feuerstaetten.Add(new DGFeuerstaette { Bezeichnung = "Keine Feuerstaette verfügbar" });
            return feuerstaetten;
        }

        public IRecordList LoadFeuerstaettenFromObjekt(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetFeuerstaetteFromObjekt(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            feuerstaetten = new RecordList<DGFeuerstaette>(DbConn, tableDescription);
            feuerstaetten.Load();
            if (feuerstaetten.Count == 0)
                feuerstaetten.Add(new DGFeuerstaette { Bezeichnung = "Keine Feuerstaette verfügbar" });
            return feuerstaetten;
        }

        public IRecordList LoadRauchfaengeFromAll(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetRauchfaengeFromAll(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            rauchfaenge = new RecordList<DGRauchfang>(DbConn, tableDescription);
            rauchfaenge.Load();
            if (rauchfaenge.Count == 0)
                rauchfaenge.Add(new DGRauchfang { Bezeichnung = "Keine Rauchfänge verfügbar" });
            return rauchfaenge;
        }

        public IRecordList LoadRauchfaengeFromObjekt(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetRauchfaengeFromObjekt(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            rauchfaenge = new RecordList<DGRauchfang>(DbConn, tableDescription);
            rauchfaenge.Load();
            if (rauchfaenge.Count == 0)
                rauchfaenge.Add(new DGRauchfang { Bezeichnung = "Keine Rauchfänge verfügbar" });
            return rauchfaenge;
        }

        public IRecordList LoadRauchfaengeFromPartei(string parteiId)
        {
            var tableDescription = TableFactoryPdf.GetRauchfaengeFromPartei(DevInfo.DbLoader.DbVersion);
            // Unlike the two other Partei loads, parteiId is passed as the raw string and is not
            // converted by ToNullableInt.
            tableDescription.GetParameterByName("@Parteiid").Value = parteiId;
            rauchfaenge = new RecordList<DGRauchfang>(DbConn, tableDescription);
            rauchfaenge.Load();
            if (rauchfaenge.Count == 0)
                rauchfaenge.Add(new DGRauchfang { Bezeichnung = "Keine Rauchfänge verfügbar" });
            return rauchfaenge;
        }

        public IRecordList LoadLeistungenFromAll(string objekt, string filename)
        {
            var tableDescription = TableFactoryPdf.GetLeistungenFromObjekt(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            tableDescription.GetParameterByName("@Jahr").Value = (short)DateTime.Today.Year;
            // filename is trimmed, upper-cased and wrapped in % wildcards, so " plan.pdf " is sent
            // as "%PLAN.PDF%". A null filename throws here.
            tableDescription.GetParameterByName("@Formular").Value = "%" + filename.Trim().ToUpper() + "%";
            leistungen = new RecordList<DGLeistung>(DbConn, tableDescription);
            leistungen.Load();
            if (leistungen.Count == 0)
                leistungen.Add(new DGLeistung { Bezeichnung = "Keine Leistungen verfügbar" });
            return leistungen;
        }

        public IRecordList LoadParteien(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetParteienSelection(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            parteien = new RecordList<DGPartei>(DbConn, tableDescription);
            parteien.Load();
            // Two fixed entries come before the loaded rows: "Alle" with Id -2 at index 0, then
            // "Haus" with Id -1 at index 1. They are always present, so this method adds no
            // placeholder.
            parteien.Insert(0, new DGPartei { Id = -2, Name = "Alle", Objekt = objekt });
            parteien.Insert(1, new DGPartei { Id = -1, Objekt = objekt, Name = "Haus" });
            return parteien;
        }

        public IRecordList LoadTerminErledigtFromAll(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetTerminErledigtFromAll(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            terminerledigt = new RecordList<DGTerminErledigt>(DbConn, tableDescription);
            terminerledigt.Load();
            if (terminerledigt.Count == 0)
                terminerledigt.Add(new DGTerminErledigt { Bezeichnung = "Kein Termin verfügbar" });
            return terminerledigt;
        }

        public IRecordList LoadTerminErledigtFromObjekt(string objekt)
        {
            var tableDescription = TableFactoryPdf.GetTerminErledigtFromObjekt(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Objekt").Value = objekt;
            terminerledigt = new RecordList<DGTerminErledigt>(DbConn, tableDescription);
            terminerledigt.Load();
            if (terminerledigt.Count == 0)
                terminerledigt.Add(new DGTerminErledigt { Bezeichnung = "Kein Termin verfügbar" });
            return terminerledigt;
        }

        public IRecordList LoadTerminErledigtFromPartei(string partei)
        {
            var tableDescription = TableFactoryPdf.GetTerminErledigtFromPartei(DevInfo.DbLoader.DbVersion);
            tableDescription.GetParameterByName("@Parteiid").Value = ToNullableInt(partei);
            terminerledigt = new RecordList<DGTerminErledigt>(DbConn, tableDescription);
            terminerledigt.Load();
            if (terminerledigt.Count == 0)
                terminerledigt.Add(new DGTerminErledigt { Bezeichnung = "Kein Termin verfügbar" });
            return terminerledigt;
        }

        /// <summary>
        /// Narrows a list using the Filters of a RecordBefundVorlage. The TABLE filter, trimmed and
        /// upper-cased, must equal tablename exactly as given; otherwise the list comes back
        /// unchanged. Each other filter with a non-empty value keeps only the records whose column
        /// of that name matches it, ignoring case and surrounding spaces. NOTSELECTABLE is skipped.
        /// All filters must match. Example: TABLE=feuerstaette and ART=gas with tablename
        /// "FEUERSTAETTE" keep the rows whose ART is "gas" in any case.
        /// </summary>
        public List<IRecBase> FilterTable(List<IRecBase> beforeList, string tablename, object vorlage)
        {
            // A null template returns null, not the input list. A non-null object of any other
            // type throws at the cast.
            if (vorlage == null) return null;
            var recBefundVorlage = (RecordBefundVorlage)vorlage;
            if (!recBefundVorlage.Filters.TryGetValue("TABLE", out var value)) return beforeList;
            if (!value.ToUpper().Trim().Equals(tablename)) return beforeList;
            foreach (var filter in recBefundVorlage.Filters)
            {
                var key = filter.Key.ToUpper().Trim();
                if (key.Equals("TABLE") || key.Equals("NOTSELECTABLE"))
                    continue;
                var val = filter.Value;
                if (string.IsNullOrEmpty(val))
                    continue;
                val = val.ToUpper().Trim();
                var filter1 = filter;
                // ToList runs the Where in each pass, so every filter is applied with its own key
                // and value. Records whose column is null drop out.
                beforeList = beforeList.Where(y => val.Equals(((IRec)y).GetValueIC(filter1.Key)?.ToString().ToUpper().Trim())).ToList();
            }
            return beforeList;
        }

        /// <summary>
        /// Returns 0 for text that Convert.ToInt32 rejects, such as "abc" or a number beyond the
        /// int range. A null string also gives 0. Neither branch returns null, so the int? result
        /// is never null.
        /// </summary>
        private static int? ToNullableInt(string value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
