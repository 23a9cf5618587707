/*
 * Serves record queries for a selector screen: each method passes its arguments unchanged to the
 * SelectorDataObjekt data module and returns that module's record list. The module is looked up by
 * name on every access and never cached, so if the module is missing or has another type the
 * property yields null and the query call then throws a NullReferenceException.
 */
using LorleVel;
using PDF.Engine.DataModuls;
using MeldaVex.DBConnection;

namespace PDF.ViewModel
{
    public class PdfSelectorModel : ViewModelBase
    {
        protected SelectorDataObjekt SelectorData
        {
            get { return this.Ctrl.DataProvider.GetDataModul("SelectorDataObjekt") as SelectorDataObjekt; }

        }

        public PdfSelectorModel(ControllerBase controller)
            : base(controller)
        {
        }

        /// <summary>
        /// This is the same query that PdfFrmModel.Objekt makes, and it reaches the same named
        /// module.
        /// </summary>
        public IRecordList GetObjekte(string nummer, string name, string strasse)
        {
            return this.SelectorData.LoadJahresobjekte(nummer, name, strasse);
        }

        public IRecordList GetFeuerstaettennFromAll(string objektnr)
        {

            return this.SelectorData.LoadFeuerstaettenFromAll(objektnr);
        }

        public IRecordList GetFeuerstaettenFromPartei(string parteiid)
        {
            return this.SelectorData.LoadFeuerstaettenFromPartei(parteiid);
        }

        public IRecordList GetTerminErledigtFromAll(string objektId)
        {
            return this.SelectorData.LoadTerminErledigtFromAll(objektId);
        }

        public IRecordList GetTerminErledigtFromObjekt(string objektId)
        {
            return this.SelectorData.LoadTerminErledigtFromObjekt(objektId);
        }

        public IRecordList GetTerminErledigtFromPartei(string parteiid)
        {
            return this.SelectorData.LoadTerminErledigtFromPartei(parteiid);
        }
    }
}
