/*
 * Holds the record identifiers that go with a form, read from the document's properties: numeric
 * ids, the Objekt text and a list of Befund tables. Merge fills only the ids that are still unset,
 * taking them from an earlier record, so values already present always win.
 */
using PDF.Parser.Interfaces;
using System.Collections.Generic;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.Parser.Parser
{
    public class RecObj : RecordBase, IBefundParams, IRecObjekt
    {
        public RecObj() 
        {

        }

        public RecObj(IDocument doc)
        {
            LoadFromDoc(doc);
        }

        /// <summary>
        /// Returned by GetKey. FormDataPreserver compares it to decide whether preserved values
        /// still apply.
        /// </summary>
        public int? Id { get; set; }

        public int? ParteiId { get; set; }
        public int? RauchfangId { get; set; }
        public int? FeuerstaetteId { get; set; }
        public int? ObjektId { get; set; }
        public int? AufgabenId { get; set; }
        public int? TerminId { get; set; }
        public int? ErledigtId { get; set; }
        public string Objekt { get; set; }
        public int? MessungId { get; set; }
        public int? KbId { get; set; }
        public string FormularFilter { get; set; }

        /// <summary>
        /// Not set by this class.
        /// </summary>
        public List<string> Befundtables { get; set; }

        /// <summary>
        /// Always null.
        /// </summary>
        public Dictionary<string, string> Preferred => null;

        /// <summary>
        /// Fills six ids: AufgabenId, TerminId, ErledigtId, MessungId, KbId and ParteiId. Id,
        /// RauchfangId, FeuerstaetteId, ObjektId and Objekt are never taken from oldMasterRec. A
        /// null oldMasterRec changes nothing.
        /// </summary>
        public void Merge(IBefundParams oldMasterRec)
            {
            if (oldMasterRec == null)
                return;

            if(!AufgabenId.HasValue)
                AufgabenId = oldMasterRec.AufgabenId;
            if (!TerminId.HasValue)
                TerminId = oldMasterRec.TerminId;
            if (!ErledigtId.HasValue)
                ErledigtId = oldMasterRec.ErledigtId;
            if (!MessungId.HasValue)
                MessungId = oldMasterRec.MessungId;
            if (!KbId.HasValue)
                KbId = oldMasterRec.KbId;
            if (!ParteiId.HasValue)
                ParteiId = oldMasterRec.ParteiId;

        }


        /// <summary>
        /// Getter-only and never assigned here, so it stays null. The form title therefore falls
        /// back to Objekt.
        /// </summary>
        public string Anzeige
        {
            get;
        }
        public object GetKey()
        {
            return Id;
        }

        public object GetName()
        {
            return Objekt;
        }

        private void LoadFromDoc(IDocument doc)
        {

            // A missing property yields null, because ?. skips the whole rest of the chain.
            Id = doc.GetProperty("/ID")?.Value.ParseLeadingInt();
            ParteiId = doc.GetProperty("/PARTEIID")?.Value.ParseLeadingInt();
            RauchfangId = doc.GetProperty("/RAUCHFANGID")?.Value.ParseLeadingInt();
            FeuerstaetteId = doc.GetProperty("/FEUERSTAETTEID")?.Value.ParseLeadingInt();
            ObjektId = doc.GetProperty("/OBJEKTID")?.Value.ParseLeadingInt();
            // The parentheses end the null-conditional chain, so ParseLeadingInt is called even
            // when the property is missing and receives a null string.
            AufgabenId = (doc.GetProperty("/AUFGABENID")?.Value).ParseLeadingInt();
            TerminId = (doc.GetProperty("/TERMINID")?.Value).ParseLeadingInt();
            ErledigtId = doc.GetProperty("/ERLEDIGTID")?.Value.ParseLeadingInt();
            MessungId = doc.GetProperty("/MESSUNGID")?.Value.ParseLeadingInt();
            KbId = doc.GetProperty("/KBID")?.Value.ParseLeadingInt();
            Objekt = doc.GetProperty("/OBJEKT")?.Value;

        }
    }
}
