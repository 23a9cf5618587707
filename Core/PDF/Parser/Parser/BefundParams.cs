using System.Collections.Generic;
using PDF.Parser.Interfaces;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Parser.Parser
{
    /// <summary>
    /// Master parameters of one fill, taken from the record chosen in the selection (an object,
    /// a done appointment, or a RecObj from a pipe command that carries all ids).
    /// </summary>
    public class BefundParams : IBefundParams
    {
        private readonly IRecObjekt rec;

        public BefundParams(DbController ctrl, IRecObjekt rec)
        {
            this.rec = rec;
            Id = rec?.Id;
            Objekt = rec?.Objekt;
            Anzeige = rec?.Anzeige;
            // An object row's id is the object's.
            if (rec is PDF.Records.EntityEnhanced.DGObjekt)
                ObjektId = rec.Id;
            if (rec is IBefundParams p)
            {
                ObjektId = p.ObjektId;
                RauchfangId = p.RauchfangId;
                FeuerstaetteId = p.FeuerstaetteId;
                Merge(p);
            }
        }

        public int? Id { get; set; }
        public int? ParteiId { get; set; }
        public int? RauchfangId { get; set; }
        public int? FeuerstaetteId { get; set; }
        public int? ObjektId { get; set; }
        public int? AufgabenId { get; set; }
        public int? TerminId { get; set; }
        public int? ErledigtId { get; set; }
        public string Objekt { get; set; }
        public string Anzeige { get; }
        public int? MessungId { get; set; }
        public int? KbId { get; set; }
        public string FormularFilter { get; set; }
        public List<string> Befundtables { get; set; }
        public Dictionary<string, string> Preferred => null;

        /// <summary>
        /// Takes only the ids still unset, as RecObj.Merge does.
        /// </summary>
        public void Merge(IBefundParams old)
        {
            if (old == null)
                return;
            AufgabenId ??= old.AufgabenId;
            TerminId ??= old.TerminId;
            ErledigtId ??= old.ErledigtId;
            MessungId ??= old.MessungId;
            KbId ??= old.KbId;
            ParteiId ??= old.ParteiId;
        }

        /// <summary>
        /// Re-reads the chosen record after the values were written (row version, update state).
        /// </summary>
        public bool Refresh(IDataTransaction trans) => rec != null && rec.Refresh(trans);
    }
}
