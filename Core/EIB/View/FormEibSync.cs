/*
 * Window for picking invoices and passing them to a sync engine held in the controller's view
 * model, which is reached through Data. The constructor fetches the view model, and OnShown then
 * loads the company list and the first invoice set. LoadRechnungen copies the filter controls into
 * Data, and RefreshView binds the resulting list to the grid. Sync buttons copy the option
 * checkboxes into Data and start or stop a run. Progress, errors and the current record come back
 * through ControllerOnNotifyChange, which updates the button state, the message list and the grid
 * selection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EIB.Engine;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using QuaneNo.Records.Rechnung.Interfaces;
using MeldaVex.PlattformExtensions;

namespace EIB.View
{
	public partial class FormEibSync : Form
	{
		/// <summary>
		/// Set after the first OnShown, so showing the form again does not reload the invoices.
		/// </summary>
		private bool rechnungenLoaded;
		/// <summary>
		/// Rebuilt on every RefreshView around Data.Rechnungen; it stays null until then.
		/// </summary>
		private BindingList<RecordRechnung> bsRechnungen;
		private readonly ControllerBase ctrl;
		private IViewModel viewModel;

		protected ControllerBase Ctrl => ctrl;

		protected IViewModel ViewModel => viewModel;

		private DataModuleEib Data => viewModel as DataModuleEib;

		

		/// <summary>
		/// Id passed to the controller to pick this form's view model; subclasses can override it.
		/// </summary>
		protected virtual int GetViewId()
		{
			return 0;
		}

		public FormEibSync()
		{
			InitializeComponent();
		}

		public FormEibSync(ControllerBase controller)
		{
			InitializeComponent();
			
			gridRechnung.AutoGenerateColumns = false;
			gridObjekt.AutoGenerateColumns = false;

			ctrl = controller;
			controller.OnNotifyChange += ControllerOnNotifyChange;

			MENVersion.Text = MHWinFormExtensions.GetAssemblyVersion();
			
			gridRechnung.DataSource = bsRechnungen;

			// Must run before any use of Data, because Data is only the view model cast to
			// DataModuleEib.
			InitializeViewModel();
			
			// Land 0 shows zip export and hides immediate sending; any other value does the
			// reverse, so only one of the two options is offered.
			cbSend.Visible = Data.Land != 0;
			cbSend.Checked = Data.Land != 0;
			cbZip.Visible = Data.Land == 0;
			cbZip.Checked = Data.Land == 0;
			edJahr.Value = Data.Jahr;
		}

		

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Copies the default state of cbWithPdf into Data, because its Click handler does not
			// run until the user clicks it.
			ClickAttachmentRequired(cbWithPdf, e);
			if (LoadFirmen())
			{
				if (!rechnungenLoaded)
					LoadRechnungen();
			}
			rechnungenLoaded = true;
		}

		private bool LoadFirmen()
		{
			// VIEW: Startinitialisation und Firmendaten laden
			if (Data.GetFirmenliste.Count == 0)
			{
				MessageBox.Show(this, Properties.Resources.ERR_01, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			foreach (short id in Data.GetFirmenliste)
			{
				cbFirma.Items.Add(id.ToString());
			}

			cbFirma.SelectedIndex = 0;
			return true;
		}

		private void InitializeViewModel()
		{
			viewModel = ctrl.GetViewModel(GetViewId());
		}

		protected virtual void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
		{
			// Lets pending window messages run, so the form keeps repainting while these events
			// arrive during a sync.
			Application.DoEvents();
			// A refresh is only taken when the event carries this form's own view model.
			if (e.ChangeId == (int)EDataProviderEvents.REFRESH_ALL && e.Parameter == ViewModel)
			{
				RefreshView();
			}
			else if (Math.Abs(e.ChangeId) == (int)EDataProviderEvents.CHANGED_FILE)
			{
				DisplayStatusMessage(e.Parameter);
			}
			else if (e.ChangeId == (int)EDataProviderEvents.SYNCHRONIZE_START)
			{
				SwitchRunningState(true);
			}
			else if (e.ChangeId == (int)EDataProviderEvents.SYNCHRONIZE_END)
			{
				SwitchRunningState(false);
			}
			else if (e.ChangeId == (int)EDataProviderEvents.CHANGED_CURRENTNUM)
			{
				ShowCurrentRecord(e.Parameter as IRechnung);
			}
			else if (e.ChangeId == 40006)
			{
				lbMessages.Items.Add(new MyListBoxItem(Color.Red, e.Parameter.ToString()));
			}
		}

		private void ShowCurrentRecord(IRechnung rechnung)
		{
			gridRechnung.ClearSelection();
			foreach (DataGridViewRow row in gridRechnung.Rows)
			{
				if (row.DataBoundItem != rechnung)
					continue;
				row.Selected = true;
				// Scrolls so the selected row sits five rows below the top; for index 12 the first
				// visible row becomes 7. Rows 0 to 5 cause no scrolling.
				if (row.Index>5)
					gridRechnung.FirstDisplayedScrollingRowIndex = row.Index-5;
				break;
			}
		}

		private void SwitchRunningState(bool isRunning)
		{
			btnLoad.Enabled = !isRunning;
			btnCurrent.Enabled = !isRunning;
			// The caption is also the state flag: BtnSyncClick reads "Abbruch" to decide between
			// stopping and starting.
			btnSync.Text = isRunning ? "Abbruch" : "Alle";
			// Re-enables the button that BtnSyncClick disables while a stop is pending.
			btnSync.Enabled = true;
		}

		private void DisplayStatusMessage(object param)
		{
			EibSyncState state = param as EibSyncState;
			if (state == null)
			{
				lbMessages.Items.Add(new MyListBoxItem(Color.Black, param.ToString()));
				return;
			}
			string prefix = "";
			// A MessId of 0 or less is drawn red. A negative id adds a second red line, which
			// shows Details when set and otherwise Message.
			var item = new MyListBoxItem((state.MessId > 0 ? Color.Black : Color.Red), prefix + state.Message);
			lbMessages.Items.Add(item);
			if (state.MessId < 0)
			{
				if (!string.IsNullOrEmpty(state.Message))
					item = new MyListBoxItem(Color.Red, prefix + state.Message);
				if (!string.IsNullOrEmpty(state.Details))
					item = new MyListBoxItem(Color.Red, prefix + state.Details);
				lbMessages.Items.Add(item);
			}
			// With a client height of 117 and an item height of 13, 9 items fit; with 20 items,
			// TopIndex becomes 12, so the newest entry is visible.
			int iVisibleItems = lbMessages.ClientSize.Height / lbMessages.ItemHeight; // Number of visible items      
			lbMessages.TopIndex = Math.Max(lbMessages.Items.Count - iVisibleItems + 1, 0);
			lbMessages.Refresh();
		}

		protected virtual void RefreshView()
		{
			gridRechnung.DataSource = null;
			gridObjekt.DataSource = null;
			bsRechnungen = new BindingList<RecordRechnung>(Data.Rechnungen);
			gridRechnung.DataSource = bsRechnungen;
			// Shows the total number of loaded invoices, for example "Ges: 37".
			lbCount.Text = "Ges: " + Data.Rechnungen.Count;
		}

		private void BtnLoadClick(object sender, EventArgs e)
		{
			LoadRechnungen();
		}

		private void LoadRechnungen()
		{
			if (string.IsNullOrEmpty(cbFirma.Text))
			{
				MessageBox.Show(this, "Firma konnte nicht geladen werden! - Bitte führen sie ein Update von Winchim durch!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				gridRechnung.DataSource = null;
				gridObjekt.DataSource = null;
				Data.LoadEibStatus.Clear();
				if (cbStat1.Checked) Data.LoadEibStatus.Add(0);
				if (cbStat2.Checked) Data.LoadEibStatus.Add(1);
				// The "Fehlerhafte" checkbox loads both status 1 and status 2. These are the two
				// error colours in gridRechnung_CellFormatting.
				if (cbStat2.Checked) Data.LoadEibStatus.Add(2);
				if (cbStat3.Checked) Data.LoadEibStatus.Add(3);
				if (cbStat4.Checked) Data.LoadEibStatus.Add(4);

				// Clears the data before the range filters are set. Date is checked first, then
				// customer, then invoice number. CbGedrucktClick keeps at most one of them
				// checked.
				Data.Clear();
				if (cbNachdatum.Checked)
				{
					Data.VonDatum = edVonDatum.Value.Date;
					Data.BisDatum = edBisDatum.Value.Date;
				}
				else if (cbKunde.Checked)
				{
					Data.VonKunde = edVonObjekt.Text;
					Data.BisKunde = edBisObjekt.Text;
				}
				else
					if (cbRechnr.Checked)
				{
					// An empty or partly filled masked box makes int.Parse throw. The catch below
					// then shows the generic load error and leaves the grids unbound.
					Data.VonRechNr = int.Parse(tbVonRech.Text);
					Data.BisRechNr = int.Parse(tbBisRech.Text);
				}
				Data.Firma =  short.Parse(cbFirma.Text);
				Data.Jahr = Convert.ToInt16(edJahr.Value);
				
				RefreshView();
			}
			catch (Exception)
			{
				MessageBox.Show("Fehler beim Laden der zu übertragenden Datensätze!");
			}
			// Runs after the catch as well, so the wait cursor is reset on failure too.
			Cursor.Current = Cursors.Default;
		}

		private void GridRechnungSelectionChanged(object sender, EventArgs e)
		{
			RefreshDisplay();
		}

		private void RefreshDisplay()
		{
			RecordRechnung record = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
			// Cleared even when there is no current row, so stale attachment names never stay
			// visible.
			lbAttachments.Items.Clear();
			if (record != null)
			{
				// Shown one-based, so the first row reads "Pos: 1".
				lbPos.Text = "Pos: " + (gridRechnung.CurrentRow.Index+1);
				gridObjekt.DataSource = null;
				gridObjekt.DataSource = record.Objektabrechnung;
				tbRechErr.Text = record.Eibmessage;
				if (record.AdditionalAttachments!=null)
				{
					foreach (FileInfo fileInfo in record.AdditionalAttachments)
					{
						lbAttachments.Items.Add(fileInfo.Name);
					}
				}
			}
		}

		private void BtnSyncClick(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Copies the option checkboxes into Data before either branch runs, so a started
				// sync uses the current choices.
				lbMessages.Text = "";
				Data.SendImmediately = cbSend.Checked;
				Data.StoreToZip = cbZip.Checked;
				Data.AttachmentRequired = cbWithPdf.Checked;
				if (btnSync.Text.Equals("Abbruch"))
				{
					// Disabled until SYNCHRONIZE_END re-enables it through SwitchRunningState,
					// which blocks a second stop request.
					btnSync.Enabled = false;
					Data.StopSync();
				}
				else
				{
					Data.SyncToEib();
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void LbMessagesDrawItem(object sender, DrawItemEventArgs e)
		{
			// A negative index comes with an empty list. Items that are not MyListBoxItem are not
			// drawn at all.
			if (e.Index < 0)
				return;
			// Get the item we're going to draw and cast it to a custom type,
			// which in this case is our own custom structure.
			MyListBoxItem item = lbMessages.Items[e.Index] as MyListBoxItem;
			if (item != null)
			{
				// Paint the background according to the specified DrawMode
				e.DrawBackground();
				// Retrieve graphics object from e for code clarity.
				Graphics g = e.Graphics;
				// Draw the filled background.
				g.FillRectangle(new SolidBrush(Color.White), e.Bounds);
				// Draw the content of the item, using the item color when drawing the text.
				g.DrawString(item.Message, e.Font, new SolidBrush(item.ItemColor), e.Bounds.X, e.Bounds.Y);
				// If the ListBox has focus, draw a focus rectangle around the selected item.
				e.DrawFocusRectangle();
			}
		}

		private void BtnSyncSingle(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Data.SendImmediately = cbSend.Checked;
				Data.StoreToZip = cbZip.Checked;
				Data.AttachmentRequired = cbWithPdf.Checked;
				RecordRechnung rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
				if (rechnung != null)
					Data.SyncToEib(rechnung);
			}
			finally
			{
				// Repaints the grid so CellFormatting can recolour the row from its updated
				// Eibstatus.
				gridRechnung.Refresh();
				Cursor.Current = Cursors.Default;
			}
		}

		private void CbGedrucktClick(object sender, EventArgs e)
		{
			// Makes the three filter checkboxes act like radio buttons, but unchecking the active
			// one leaves no filter selected. Only the panel of the checked filter is shown.
			if (sender == cbKunde && cbKunde.Checked)
			{
				cbNachdatum.Checked = false;
				cbRechnr.Checked = false;
			}
			if (sender == cbNachdatum && cbNachdatum.Checked)
			{
				cbKunde.Checked = false;
				cbRechnr.Checked = false;
			}
			if (sender == cbRechnr && cbRechnr.Checked)
			{
				cbKunde.Checked = false;
				cbNachdatum.Checked = false;
			}
			paKunde.Visible = cbKunde.Checked;
			paDatum.Visible = cbNachdatum.Checked;
			paRechnr.Visible = cbRechnr.Checked;
		}

		private void gridRechnung_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			RecordRechnung rechnung = gridRechnung.Rows[e.RowIndex].DataBoundItem as RecordRechnung;
			if (rechnung!=null)
			{
				// Colours every cell of a row by its status; status 0 and unknown values keep the
				// default style.
				switch (rechnung.Eibstatus)
				{
					case 1:
						e.CellStyle.BackColor = Color.DeepPink;
						break;
					case 2:
						e.CellStyle.BackColor = Color.Red;
						break;
					case 3:
						e.CellStyle.BackColor = Color.Yellow;
						break;
					case 4:
						e.CellStyle.BackColor = Color.GreenYellow;
						break;
				}
			}
		}

		private void MENHelp_Click(object sender, EventArgs e)
		{
			// Land 0 opens EibTransferIT.chm and any other Land opens EibTransfer.chm, both taken
			// from the HELP folder under the application path.
			var helpFileName = Path.Combine(Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP"), (Data.Land == 0 ? "EibTransferIT.chm":"EibTransfer.chm"));
			Help.ShowHelp(this,helpFileName, HelpNavigator.TableOfContents);
		}

		private void MENVersion_Click(object sender, EventArgs e)
		{
			// Only a click with Ctrl and Shift held switches debug mode; the menu text shows
			// "Debug" while it is on.
			if (ModifierKeys == (Keys.Shift | Keys.Control))
			{
				if (MENVersion.Text.Equals("Debug"))
				{
					MENVersion.Text = "4.2.2";
					Data.SetDebug(false);
				}
				else
				{
					MENVersion.Text = "Debug";
					Data.SetDebug(true);
				}

			}
		}

		private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ctrl.HandleAction(EIB.Controller.ControllerEib.SETTINGS, null);
		}

		private void menAddAttachment_Click(object sender, EventArgs e)
		{
			RecordRechnung rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
			if (rechnung != null)
			{
				openFileDialog.InitialDirectory = Ctrl.PlattformAdapter.Configuration.DataPath;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
					// Only files that exist are attached, but the display is refreshed either way.
					if (fileInfo.Exists)
						rechnung.AddAttachment(fileInfo);
					RefreshDisplay();
				}
			}
		}

		private void menDeleteAttachment_Click(object sender, EventArgs e)
		{
			RecordRechnung rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
			if (rechnung != null)
			{
				// Null when no attachment is selected; it is passed to DeleteAttachment unchanged.
				string name = lbAttachments.SelectedItem?.ToString();
				rechnung.DeleteAttachment(name);
				RefreshDisplay();
			}
		}

		private void ClickAttachmentRequired(object sender, EventArgs e)
		{
			Data.AttachmentRequired = cbWithPdf.Checked;
		}

		private void FormEibSync_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so F9 reloads the invoices whichever control has
			// focus.
			if (e.KeyCode == Keys.F9)
				LoadRechnungen();
		}
	}
}
