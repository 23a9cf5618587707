namespace PDF.Parser.Interfaces
{
    using System.Collections.Generic;
    using LorleVel;
    using MeldaVex.DBConnection;

    /// <summary>Selection of Elements to PDF.</summary>
    public interface IPdfSelector : IDataModul
    {
        /// <summary>Load all Jahresobjekte.</summary>
        /// <param name="nummer">KundenNummer</param>
        /// <param name="name">Customer Name</param>
        /// <param name="strasse">Kunden Strasse</param>
        /// <returns>List with all the objekts.</returns>
        IRecordList LoadJahresobjekte(string nummer, string name, string strasse);

        /// <summary>Loading all Feuerstaetten from one Partei.</summary>
        /// <param name="parteiid">PartnerID</param>
        /// <returns>List with the Feuerstaetten.</returns>
        IRecordList LoadFeuerstaettenFromPartei(string parteiid);

        /// <summary>Loading all Feuerstaetten for one Jahresobjekt.</summary>
        /// <param name="objektId">ObjektId</param>
        /// <returns>List with the Feuerstaetten.</returns>
        IRecordList LoadFeuerstaettenFromAll(string objektId);

        /// <summary>Loading all Feuerstaetten for one Jahresobjekt.</summary>
        /// <param name="objektId">ObjektId</param>
        /// <returns>List with the Feuerstaetten.</returns>
        IRecordList LoadFeuerstaettenFromObjekt(string objektId);

        /// <summary>Loading all Erledigte StaTermine of one Partei.</summary>
        /// <param name="parteiid">Partner Id.</param>
        /// <returns>List with Termine.</returns>
        IRecordList LoadTerminErledigtFromPartei(string parteiid);

        /// <summary>Loading all Erledigte StaTermine for one Jahresobjekt.</summary>
        /// <param name="objektId">ObjektId.</param>
        /// <returns>List with Termine.</returns>
        IRecordList LoadTerminErledigtFromAll(string objektId);

        /// <summary>Loading all StaTermine for Objekt and FT Belegung.</summary>
        /// <param name="objektId">ObjektId.</param>
        /// <returns>List with Termine.</returns>
        IRecordList LoadTerminErledigtFromObjekt(string objektId);

        /// <summary>Loading all Parteien.</summary>
        /// <param name="objektId">Objekt Id.</param>
        /// <returns>List with Parteien.</returns>
        IRecordList LoadParteien(string objektId);

        /// <summary>Loading all Rauchfaenge for one Jahresobjekt.</summary>
        /// <param name="objektId">ObjektId.</param>
        /// <returns>List with Rauchfaenge.</returns>
        IRecordList LoadRauchfaengeFromAll(string objektId);

        /// <summary>Loading all Rauchfaenge for one FT Belegung.</summary>
        /// <param name="objektId">ObjektId.</param>
        /// <returns>List with Rauchfaenge.</returns>
        IRecordList LoadRauchfaengeFromObjekt(string objektId);

        /// <summary>Loading all Rauchfaenge for one Partei.</summary>
        /// <param name="parteiId">PartnerId.</param>
        /// <returns>List with Rauchfaenge.</returns>
        IRecordList LoadRauchfaengeFromPartei(string parteiId);

        /// <summary>Loading all Leistungen to Leistungsverzeichnis.</summary>
        /// <param name="objektId">ObjektId.</param>
        /// <param name="formular">Formular Type.</param>
        /// <returns>List with Leistungen.</returns>
        IRecordList LoadLeistungenFromAll(string objektId, string formular);

        /// <summary>Loading all Objekte.</summary>
        /// <param name="nummer">KundenNummer</param>
        /// <returns>List with all the objekts.</returns>
        IRecordList LoadObjekte(string nummer);

        /// <summary>
        /// Narrows an already loaded record list for the given table, using vorlage as the template
        /// to match against. The input list is passed in whole, so callers choose which records are
        /// eligible before filtering; an empty input gives nothing to filter.
        /// </summary>
        List<IRecBase> FilterTable(List<IRecBase> beforeList, string tablename, object vorlage);
    }
}
