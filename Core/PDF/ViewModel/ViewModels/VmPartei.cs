/*
 * Completes and saves a party record, run inside the transaction that VmPersonBase.WriteData
 * opens. The shared person store runs first. A newly added party then takes its Id and Person from
 * the stored person and its Objekt from the controller, and is posted in the same transaction.
 */
using PDF.Parser.Interfaces;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;


namespace PDF.ViewModel.ViewModels
{
  public class VmPartei: VmPersonBase {

    public VmPartei(DbController ctrl)
      : base(ctrl)
    {
    }

    protected override bool InternalPostData(IDataTransaction trans)
    {
      if (!base.InternalPostData(trans)) {
        return false;
      }
      // Partei bereits vollständig initialisiert?
      var rec = Person as PDF.Records.EntityEnhanced.PPartei;
      // Only added records are completed here. Wgsnr falls back to Lfdnr as text (Lfdnr 3 gives
      // "3"), and to "1" when both are null.
      if (rec != null && rec.UpdateState == UpdateStates.added) {
        // Partei erst jetzt vollständig initialisieren
        rec.Id = Person.SPerson.Id;
        rec.Person = Person.SPerson.Id;
        rec.Objekt = Controller.Objekt;
        if (rec.Wgsnr == null) {
          rec.Wgsnr = rec.Lfdnr?.ToString();
        }
        // Evtl. falsche Eingabewerte korrigieren im 24er System (Wgsnr NOT NULL) 
        if (rec.Wgsnr == null) {
          rec.Wgsnr = "1";
        }
      }
      // If posting fails, the transaction's last exception message is appended after any message
      // from the base store.
      bool ret = trans.PostUpdates(Person);
      if (!ret) {
        SetErrorMessage(trans.LastException.Message);
      }
      return ret;
    }

    protected override IRecPersonHolder CreateNewPerson()
    {
      var per = new PDF.Records.EntityEnhanced.PPartei();
      per.Table = TableFactory.GetTablePartei(Controller.DevInfo.DbLoader.DbVersion);
      return per;
    }
  }
}
