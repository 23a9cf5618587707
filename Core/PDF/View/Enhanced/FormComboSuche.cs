/*
 * Search dialog over a list held by a VmSuche view model. Typing in the text box rebinds the list
 * box to the model's filtered items. OK, Enter and a double-click on the list all run the same
 * handler: it hands the selected item to the model, notifies the global result listener and closes
 * the dialog. "Neu" opens the model's edit dialog with -1 and closes this one. "Bearbeiten" opens
 * it for the selected item and keeps this dialog open. The edit button is visible only while an
 * item is selected.
 */
using System;
using System.Windows.Forms;
using PDF.ViewModel;
using LorleVel;
using MeldaVex.DBConnection;
using System.Drawing;
using PDF.View.Enhanced.Properties;
using BraneRa;

namespace PDF.View.Enhanced
{
    public partial class FormComboSuche : SharedViews.FormBase
    {
        private VmSuche frmModel;

        public FormComboSuche()
        {
        }

        public FormComboSuche(ControllerBase controller) : base(controller)
        {
            InitializeComponent();
            frmModel = controller.GetViewModel(GetViewId()) as VmSuche;
            frmModel?.LoadListe();
            LoadFormFields();
            // Lets Enter run btnOk_Click, the same handler as the list box's double-click.
            AcceptButton = btnOk;
        }

        /// <summary>
        /// Lade Listbox mit Inhalten des Containers ind listbox
        /// </summary>
        private void LoadFormFields()
        {
            // Items are displayed by their Text property.
            lbSuche.DisplayMember = "Text";
            lbSuche.DataSource = frmModel.Items;
        }

        protected sealed override int GetViewId() => 10019;

        #region Form Dialog Events
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the filtered list is empty, and it is passed on unchanged.
            SelectItemContainer();
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(null);
            Close();
        }

        private void SelectItemContainer()
        {
            frmModel.SelectItemInContainer(lbSuche.SelectedItem);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbSuche_TextChanged(object sender, EventArgs e)
        {
            // Clearing the binding first makes the list rebind even if the filter returns the same
            // collection object.
            lbSuche.DataSource = null;
            lbSuche.DataSource = frmModel.GetFilteredItems(tbSuche.Text);
        }

        private void btnNeu_Click(object sender, EventArgs e)
        {
            // Unlike the edit path, this one closes the search dialog after opening the editor.
            frmModel.OpenEditDialog(-1);
            Close();
        }

        private void lbSuche_SelectedValueChanged(object sender, EventArgs e)
        {
            // This also runs when a rebinding changes or clears the selection.
            btnEdit.Visible = lbSuche.SelectedItem != null;
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            frmModel.OpenEditDialog(lbSuche.SelectedItem);
        }
        #endregion

        #region Saving Form Location and Size
        protected override Point GetFormLocation() => Settings.Default.ComboLocation;

        protected override Size GetFormSize() => Settings.Default.ComboSize;

        protected override void SaveFormLocation()
        {
            Settings.Default.ComboLocation = Location;

            // The normal-window size, also when maximized or minimized
            Settings.Default.ComboSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;

            // Persists both values so that GetFormLocation and GetFormSize return them the next
            // time the form opens.
            Settings.Default.Save();
        }
        #endregion
    }
}
