using System;
using System.Windows.Forms;
using PDF.ViewModel;
using PDF.ViewModel.ViewModels;
using LorleVel;
using QuaneNo.Base;

namespace PDF.View.Enhanced
{
    /// <summary>
    /// Zu jedem UserControl wird es einen Controller geben, Der muss initialisiert werden.
    /// </summary>
    public partial class UcPartei : UserControl
    {
        private VmPartei frmModel;

        /// <summary>
        /// Controller muss gesetzt werden, damit das ViewModel geholt werden kann.
        /// </summary>
        private ControllerBase ctrl;



        public UcPartei()
            => InitializeComponent();

        /// <summary>
        /// Holt das ViewModel und füllt die Felder.
        /// </summary>
        public void Initialize(ControllerBase controller, int viewId)
        {
            ctrl = controller;

            frmModel = ctrl.GetViewModel(viewId) as VmPartei;

            // Without a VmPartei, fields keep their designer texts.
            if (frmModel == null) return;

            LoadFormFields();
        }
        internal void StoreFields()
        {
            // Needs frmModel set by Initialize; a Person that is not EPartei writes nothing back.
            if (frmModel.Person is EPartei ePartei)
            {
                ePartei.Lfdnr = tbLfdNr.Text.ToShortNull();
                ePartei.Stiege = tbStiege.Text;
                ePartei.Geschoss = tbGeschoss.Text;
                ePartei.Wgsnr = tbTuer.Text;

            }
        }
        private void LoadFormFields()
        {
            if (frmModel.Person is not EPartei ePartei) return;

            tbLfdNr.Text = ePartei.Lfdnr?.ToString();
            tbStiege.Text = ePartei.Stiege;
            tbGeschoss.Text = ePartei.Geschoss;
            // Keep this after tbLfdNr: setting tbLfdNr.Text fires tbLfdNr_TextChanged, which
            // copies it into tbTuer, so only this order loads the stored door number.
            tbTuer.Text = ePartei.Wgsnr;
        }
        // Sonderrolle, lfd Nr ist auch gleichzeitig die Türnummer.
        private void tbLfdNr_TextChanged(object sender, EventArgs e)
        {
            // Runs on typing and on load, each time overwriting the door field.
            tbTuer.Text = tbLfdNr.Text;
        }
    }
}
