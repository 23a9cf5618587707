/*
 * Extends EAufgaben with a lazily created Termintyp sub-record and a lazily loaded list of
 * completed appointments. The list is read from the TERMINERLEDIGT detail table for this record's
 * Objekt and Id, and it is posted after the record itself. Its change events mark the record as
 * updated and move Letztedurchfuehrung forward.
 */
using System;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class PAufgaben : EAufgaben, IEntityBase
    {
        private ETermintypen stermintyp;
        public ETermintypen STermintyp {
            get {
                if (stermintyp != null) {
                    return stermintyp;
                }

                stermintyp = new ETermintypen();
                RegisterSubRecord("TERMINTYP", stermintyp);
                return stermintyp;
            }
            private set {
                stermintyp = value;
            }
        }

        /// <summary>
        /// Prefers the sub-record's Sortnr when it is above 0 and otherwise falls back to
        /// Termintyp. Sortnr 3 gives 3, while 0 or null gives Termintyp.
        /// </summary>
        public short? TerminTypSortNr {
            get {
                if (STermintyp?.Sortnr > 0) {
                    return STermintyp.Sortnr;
                }

                return Termintyp;
            }
        }

        private RecordList<PTerminErledigt> terminErledigt;
        public RecordList<PTerminErledigt> TerminErledigt => terminErledigt ?? (terminErledigt = LoadTerminErledigt());

        /// <summary>
        /// Returns the first entry in the order the query returned, or null when the list is empty.
        /// </summary>
        public PTerminErledigt LetzterTerminErledigt => TerminErledigt.Count > 0 ? TerminErledigt[0] : null;

        /// <summary>
        /// A list that was never loaded has nothing to save, so this reports success; otherwise it
        /// returns the result of posting the list.
        /// </summary>
        public override bool DoAfterPost(IWorkingDataTransaction trans) => terminErledigt == null || terminErledigt.Post(trans);

        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);
            if(subRec is ETermintypen tt && name.Equals("TERMINTYP")) {
                stermintyp = tt;
            }
        }

        private RecordList<PTerminErledigt> LoadTerminErledigt()
        {
            // A record still being inserted has no stored completions, so an empty list is
            // returned without a query.
            if (UpdateState == UpdateStates.Insert) {
                return new RecordList<PTerminErledigt>();
            }

            var table = Table.GetDetailTable("TERMINERLEDIGT");
            var terminErlList = new RecordList<PTerminErledigt>(RecordList.DbConn, table);
            // Forwards the list's before-load event to the list that holds this record, if there
            // is one.
            terminErlList.OnBeforeLoad += delegate(object sender, BeforeLoadMessageEventArgs args) { RecordList?.DoBeforeLoad(args.RecList, args.Transaction); };
            terminErlList.OnRecordChanged += TerminErledigtRecordChanged;

            // Without the detail table, the list is returned unloaded but already wired to the
            // change handler.
            if (table == null) {
                return terminErlList;
            }

            table.GetParameterByName("@Objekt").Value = Objekt;
            table.GetParameterByName("@Id").Value = Id;

            terminErlList.Load();

            // Each loaded entry gets this record as owner.
            foreach (var ter in terminErlList) {
                ter.OwnerRecord = this;
            }

            return terminErlList;
        }

        private void TerminErledigtRecordChanged(object sender, ChangedEventArgs<IRecBase> e)
        {
            // A change in any completion marks an unchanged record as Update, so the record is
            // posted and DoAfterPost then saves the list.
            if (UpdateState == UpdateStates.NoChange) {
                UpdateState = UpdateStates.Update;
            }

            if (!(e.Record is PTerminErledigt erledigt)) return;

            // Records the changed completion's date as the last execution only if it has a date
            // newer than the current value.
            if (erledigt.Datum == null || (Letztedurchfuehrung != null && erledigt.Datum <= Letztedurchfuehrung)) return;
            Letztedurchfuehrung = erledigt.Datum;
        }
    }
}
