/*
 * View model whose only member fetches view model 10009 from the controller and gives null when
 * that is not a ParserDataObjekt.
 */
using LorleVel;
using BraneRa;
using PDF.Engine.DataModuls;
using MeldaVex.DBConnection;

namespace PDF.ViewModel
{
    public class ObjektModel : ViewModelBase
    {
        protected ParserDataObjekt DataEngine
        {
            get { return this.Ctrl.GetViewModel(10009) as ParserDataObjekt; }

        }

        public ObjektModel(ControllerBase ctrl)
            : base(ctrl)
        {

        }
    }
}
