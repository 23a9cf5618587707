/*
 * Person view model that keeps the shared load and save flow. On a failed save it adds the
 * transaction's last exception message. New records are PPerson, with a table chosen by the
 * loader's database version.
 */
using PDF.ViewModel;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;


namespace PDF.ViewModel.ViewModels
{
  public class VmPerson : VmPersonBase {
    #region Initialisierung
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="ctrl">DbController</param>
    public VmPerson(DbController ctrl)
      : base(ctrl)
    {
    }
    #endregion Initialisierung

    #region Methoden
    /// <summary>
    /// Speichert die Änderungen im Ansprechpartner/Gebäudeeigentümer
    /// </summary>
    protected override bool InternalPostData(IDataTransaction trans)
    {
      // When the base store fails, both its own message and the exception message end up in
      // ErrorMessage.
      bool ret = base.InternalPostData(trans);
      if (!ret) {
        SetErrorMessage(trans.LastException.Message);
      }
      return ret;
    }

    protected override IRecPersonHolder CreateNewPerson()
    {
      var per = new PDF.Records.EntityEnhanced.PPerson();
      per.Table = TableFactory.GetTablePerson(Controller.DevInfo.DbLoader.DbVersion);
      return per;
    }
    #endregion Methoden
  }
}
