/*
 * Windows Forms view that loads RecordRechnung records through a view model obtained from the
 * controller and shows them in a master grid, with a detail grid and an attachment list for the
 * current row. It also starts single or bulk sync runs. The controller's OnNotifyChange event
 * drives the display: it triggers full refreshes, appends colored lines to the message list and
 * switches the buttons between idle and running state. LoadRechnungen copies the filter controls
 * into DataModuleInk properties, and RefreshView then rebinds the grid from Data.Rechnungen.
 * Window bounds and column widths are written to application settings on close and restored on
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using INK.Engine;
using LorleVel;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using System.IO;

namespace INK.View
{
	public class FormInkSync : Form
	{
		/// <summary>
		/// Passed to the controller's GetViewModel. An override must yield a view model that is a
		/// DataModuleInk, because Data is a plain as-cast and the rest of the form dereferences it.
		/// </summary>
		protected virtual int GetViewId() => 0;

		/// <summary>
		/// Guards OnShown so the automatic first load runs at most once.
		/// </summary>
		bool _rechnungenLoaded;
		readonly ControllerBase ctrl;
		IViewModel viewModel;
		/// <summary>
		/// Rebuilt on every RefreshView around Data.Rechnungen and bound to gridRechnung.
		/// </summary>
		BindingList<RecordRechnung> bsRechnungen;

		private IContainer components;
		private Panel paControls;
		private ToolTip toolTip1;
		private Panel panel1;
		private Panel paFilter;
		private Panel paStatus;
		private Button btnLoad;
		private CheckBox cbKunde;
		private CheckBox cbNachdatum;
		private Panel paDatum;
		private DateTimePicker edBisDatum;
		private DateTimePicker edVonDatum;
		private Label label3;
		private Label label4;
		private Label label5;
		private ComboBox cbFirma;
		private ListBox lbMessages;
		private DataGridView gridRechnung;
		private Panel paAction;
		private Label lbPos;
		private Label lbCount;
		private Button btnCurrent;
		private Button btnSync;
		private Panel paKunde;
		private TextBox edBisObjekt;
		private Label label2;
		private TextBox edVonObjekt;
		private Label label1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem einstellungenToolStripMenuItem;
		private ToolStripMenuItem MENHelp;
		private ToolStripMenuItem MENVersion;
		private Panel paRechDetail;
		private ListBox lbAttachments;
		private DataGridView gridObjekt;
		private DataGridViewTextBoxColumn meObjekt;
		private DataGridViewTextBoxColumn meName;
		private DataGridViewTextBoxColumn meAdresse;
		private DataGridViewTextBoxColumn mePlz;
		private DataGridViewTextBoxColumn meOrt;
		private DataGridViewTextBoxColumn meBetrag;
		private OpenFileDialog openFileDialog;
		private CheckBox cbRechnr;
		private Panel paRechnr;
		private Label label7;
		private Label label8;
		private MaskedTextBox tbBisRech;
		private MaskedTextBox tbVonRech;
		private NumericUpDown edJahr;
		private RadioButton rbJahr;
		private RadioButton rbAlle;
		private ToolStripMenuItem menInfo;
		private DataGridViewTextBoxColumn keObjekt;
		private DataGridViewTextBoxColumn keAnlNr;
		private DataGridViewTextBoxColumn keName;
		private DataGridViewTextBoxColumn keAdresse;
		private DataGridViewTextBoxColumn kePlz;
		private DataGridViewTextBoxColumn keOrt;
		private DataGridViewTextBoxColumn keBrennstoff;
		private DataGridViewTextBoxColumn keKessel;
		private DataGridViewTextBoxColumn keSpesen;
		private DataGridViewTextBoxColumn keOffen;
		private CheckBox cbMitPdf;

		protected ControllerBase Ctrl => ctrl;

		protected IViewModel ViewModel => viewModel;

		DataModuleInk Data => this.viewModel as DataModuleInk;

		/// <summary>
		/// Builds the controls only; ctrl and viewModel stay unset, so no member that uses Data can
		/// work on an instance created this way.
		/// </summary>
		public FormInkSync()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Columns are set to manual before binding so that only the designed columns appear. The
		/// view model must exist before edJahr and the menu texts are read from Data.
		/// </summary>
		public FormInkSync(ControllerBase controller)
		{
			InitializeComponent();
			this.gridRechnung.AutoGenerateColumns = false;
			this.gridObjekt.AutoGenerateColumns = false;
			this.ctrl = controller;
			controller.OnNotifyChange += ControllerOnNotifyChange;
			this.gridRechnung.DataSource = this.bsRechnungen;

			InitializeViewModel();
			// NumericUpDown rejects values outside its Minimum and Maximum (2010 to 2099 here), so
			// Data.Jahr must lie in that range.
			this.edJahr.Value = this.Data.Jahr;
			UpdateVersionMenuText();
			menInfo.Text = Data.Spielwiese ? "Spielwiese" : "Produktion";
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs before the form is first displayed, so the restored bounds apply without a
			// visible jump.
			RestoreLayout();
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// The base call runs the FormClosing handlers first, so the layout is saved only when
			// no handler cancelled the close.
			if (!e.Cancel)
			{
				SaveLayout();
			}
		}
		/// <summary>
		/// Saved bounds are applied only if they have a positive size and overlap some screen's
		/// working area. A window last placed on a monitor that is gone therefore opens at the
		/// default position. Any exception leaves the default layout in place.
		/// </summary>
		private void RestoreLayout()
		{
			try
			{
				Properties.Settings settings = Properties.Settings.Default;
				var bounds = new Rectangle(settings.MainLocation, settings.MainSize);
				if (bounds.Width > 0 && bounds.Height > 0 && Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
				{
					this.StartPosition = FormStartPosition.Manual;
					this.Bounds = bounds;
				}
				if (settings.MainMaximized)
				{
					this.WindowState = FormWindowState.Maximized;
				}
				RestoreColumnWidths(gridRechnung, settings.GridRechnungColumns);
				RestoreColumnWidths(gridObjekt, settings.GridObjektColumns);
			}
			catch
			{
			}
		}
		private void SaveLayout()
		{
			try
			{
				Properties.Settings settings = Properties.Settings.Default;
				// While maximized or minimized, Bounds is not the normal-state rectangle, so
				// RestoreBounds is stored instead. Restoring out of the maximized state then
				// returns to the saved size.
				var bounds = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
				settings.MainLocation = bounds.Location;
				settings.MainSize = bounds.Size;
				settings.MainMaximized = this.WindowState == FormWindowState.Maximized;
				settings.GridRechnungColumns = GetColumnWidths(gridRechnung);
				settings.GridObjektColumns = GetColumnWidths(gridObjekt);
				settings.Save();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Keys are column Names, not header texts, for example "keObjekt=125;keAnlNr=86;…".
		/// </summary>
		private static string GetColumnWidths(DataGridView grid)
		{
			return string.Join(";", grid.Columns.Cast<DataGridViewColumn>()
											   .Select(c => c.Name + "=" + c.Width));
		}
		/// <summary>
		/// The first loop pins every column to its current width with AutoSizeMode None, so
		/// DisplayedCells columns no longer resize themselves over the restored values. Entries
		/// without exactly one '=', with a non-numeric or non-positive width, or with an unknown
		/// column name are skipped. For example, "keName=200" sets keName to 200, and "keName=0" is
		/// ignored.
		/// </summary>
		private static void RestoreColumnWidths(DataGridView grid, string widths)
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				var fillWidth = column.Width;
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				column.Width = fillWidth;
			}
			// With no saved string, only the pinning above takes effect.
			if (string.IsNullOrEmpty(widths)) return;
			foreach (var entry in widths.Split(';'))
			{
				var parts = entry.Split('=');
				if (parts.Length == 2 && int.TryParse(parts[1], out int width) && width > 0)
				{
					var column = grid.Columns[parts[0]];
					if (column != null) column.Width = width;
				}
			}
		}
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The flag is set even when LoadFirmen fails, so a later Shown event never triggers a
			// load.
			if (LoadFirmen() && !_rechnungenLoaded)
				LoadRechnungen();
			_rechnungenLoaded = true;
		}

		/// <summary>
		/// An empty firm list shows the error and returns false. Otherwise each firm's ToString
		/// fills the combo and the first entry is selected, which gives LoadRechnungen a
		/// cbFirma.Text to parse as Int16.
		/// </summary>
		private bool LoadFirmen()
		{
			if (this.Data.GetFirmenliste.Count == 0)
			{
				MessageBox.Show(this, Properties.Resources.ERR_01, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			foreach (var firma in Data.GetFirmenliste)
			{
				this.cbFirma.Items.Add(firma.ToString());
			}
			this.cbFirma.SelectedIndex = 0;
			return true;
		}

		private void InitializeViewModel()
		{
			this.viewModel = this.ctrl.GetViewModel(GetViewId());
		}

		protected virtual void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
		{
			// Lets pending window messages run before each notification is handled.
			Application.DoEvents();
			// The full refresh happens only when the parameter is this form's own view model,
			// compared by reference. Change id 40002 matches with either sign because of Math.Abs.
			if (e.ChangeId == 10001 && e.Parameter == ViewModel)
			{
				// refresh ganze View
				RefreshView();
			}
			else if (Math.Abs(e.ChangeId) == 40002)
			{
				// refresh status message
				this.DisplayStatusMessage(e.Parameter);
			}
			else if (e.ChangeId == 40003)
			{
				this.SwitchRunningState(true);
			}
			else if (e.ChangeId == 40004)
			{
				this.SwitchRunningState(false);
			}
			else if (e.ChangeId == 40005)
			{
				// A parameter that is null or not an IRechnung becomes null. No row then matches,
				// and the call only clears the selection.
				this.ShowCurrentRecord(e.Parameter as QuaneNo.Records.Rechnung.Interfaces.IRechnung);
			}
			else if (e.ChangeId == 40006)
			{
				var item1 = new MyListBoxItem(Color.Red, e.Parameter.ToString());
				this.lbMessages.Items.Add(item1);
			}
		}
		/// <summary>
		/// Rows are matched by reference against DataBoundItem. The matching row is scrolled to sit
		/// five rows below the top; for example, row 12 sets the first displayed row to 7. Rows 0
		/// to 5 cause no scrolling.
		/// </summary>
		private void ShowCurrentRecord(QuaneNo.Records.Rechnung.Interfaces.IRechnung rechnung)
		{
			this.gridRechnung.ClearSelection();

			foreach (DataGridViewRow row in this.gridRechnung.Rows)
			{
				// Check if the RecordRechnung value in the DataSourceBoundItem is equal to the current entity
				if (row.DataBoundItem == rechnung)
				{
					// Select the row that contains the specific RecordRechnung entity
					row.Selected = true;
					if (row.Index > 5)
					{
						this.gridRechnung.FirstDisplayedScrollingRowIndex = row.Index - 5;
					}
					return; // Exit after finding the first matching row
				}
			}
			return;
		}

		/// <summary>
		/// While running, btnSync shows "Abbruch", and BtnSyncClick reads that text to switch to
		/// cancelling. btnSync is re-enabled here because the cancel click disables it.
		/// </summary>
		private void SwitchRunningState(bool isRunning)
		{
			this.btnLoad.Enabled = !isRunning;
			this.btnCurrent.Enabled = !isRunning;
			this.btnSync.Text = isRunning ? "Abbruch" : "Alle";
			this.btnSync.Enabled = true;
		}
		/// <summary>
		/// For an InkSyncState, a positive MessId gives a black line and zero or negative a red
		/// one. A negative MessId adds a second red line holding Details if present, else Message;
		/// if both are empty, the first item is added again. TopIndex is then count minus visible
		/// lines plus one, for example 20 items with 10 visible gives 11. Other parameters are
		/// added in black without scrolling.
		/// </summary>
		private void DisplayStatusMessage(Object param)
		{
			if (param is InkSyncState state)
			{
				string posText = "";
				var item = new MyListBoxItem(state.MessId > 0 ? Color.Black : Color.Red, posText + state.Message);
				this.lbMessages.Items.Add(item);

				if (state.MessId < 0)
				{
					if (!string.IsNullOrEmpty(state.Message))
					{
						item = new MyListBoxItem(Color.Red, posText + state.Message);
					}
					if (!string.IsNullOrEmpty(state.Details))
					{
						item = new MyListBoxItem(Color.Red, posText + state.Details);
					}
					this.lbMessages.Items.Add(item);
				}
				int visibleItems = lbMessages.ClientSize.Height / lbMessages.ItemHeight;
				this.lbMessages.TopIndex = Math.Max(lbMessages.Items.Count - visibleItems + 1, 0);
				this.lbMessages.Refresh();
			}
			else
			{
				var item = new MyListBoxItem(Color.Black, param.ToString());
				this.lbMessages.Items.Add(item);
			}
		}
		/// <summary>
		/// Both grids are detached first, so the old detail rows do not remain bound to a record
		/// that is no longer listed.
		/// </summary>
		protected virtual void RefreshView()
		{
			this.gridRechnung.DataSource = null;
			this.gridObjekt.DataSource = null;
			this.bsRechnungen = new BindingList<RecordRechnung>(this.Data.Rechnungen);
			this.gridRechnung.DataSource = this.bsRechnungen;
			this.lbCount.Text = "Ges: " + this.Data.Rechnungen.Count;
		}

		private void BtnLoadClick(object sender, EventArgs e)
		{
			LoadRechnungen();
		}

		/// <summary>
		/// Only one filter is copied, checked in the order date, customer range, invoice number;
		/// CbGedrucktClick keeps the three checkboxes exclusive. Parse errors, such as an empty
		/// "#####" mask field, land in the catch and show the generic load error. A Jahr of 0 is
		/// sent when "Alle" is selected.
		/// </summary>
		private void LoadRechnungen()
		{
			if (string.IsNullOrEmpty(this.cbFirma.Text))
			{
				MessageBox.Show(this, @"Firma konnte nicht geladen werden! - Bitte führen sie ein Update von Beldadex durch!",
					"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				this.gridRechnung.DataSource = null;
				this.gridObjekt.DataSource = null;
				this.Data.Clear();
				if (cbNachdatum.Checked)
				{
					this.Data.VonDatum = this.edVonDatum.Value.Date;
					this.Data.BisDatum = this.edBisDatum.Value.Date;
				}
				else if (cbKunde.Checked)
				{
					this.Data.VonKunde = this.edVonObjekt.Text;
					this.Data.BisKunde = this.edBisObjekt.Text;
				}
				else if (cbRechnr.Checked)
				{
					this.Data.VonRechNr = Int32.Parse(this.tbVonRech.Text);
					this.Data.BisRechNr = Int32.Parse(this.tbBisRech.Text);
				}
				this.Data.NurMitPdf = this.cbMitPdf.Checked;
				this.Data.Firma = Int16.Parse(this.cbFirma.Text);
				this.Data.Jahr = this.rbJahr.Checked ? Convert.ToInt16(this.edJahr.Value) : (short)0;
				RefreshView();
			}
			catch (Exception)
			{
				MessageBox.Show(@"Fehler beim Laden der zu übertragenden Datensätze!");
			}
			// Reached after both success and a caught error, so the wait cursor is always reset.
			Cursor.Current = Cursors.Default;

		}
		private void GridRechnungSelectionChanged(object sender, EventArgs e)
		{
			RefreshDisplay();
		}
		/// <summary>
		/// The attachment list is cleared on every call. Without a current record, the detail grid
		/// and lbPos keep their previous content. The position shown is 1-based.
		/// </summary>
		private void RefreshDisplay()
		{
			RecordRechnung r = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;

			lbAttachments.Items.Clear();

			if (r != null)
			{
				this.lbPos.Text = "Pos: " + (this.gridRechnung.CurrentRow.Index + 1);
				this.gridObjekt.DataSource = null;
				this.gridObjekt.DataSource = r.Objektabrechnung;

				if (r.AdditionalAttachments != null)
				{
					foreach (FileInfo fileInfo in r.AdditionalAttachments)
					{
						lbAttachments.Items.Add(fileInfo.Name);
					}
				}
			}
		}

		/// <summary>
		/// Each gate returns silently: a selected row, then activation, then an OK from the
		/// warranty dialog, then a successful StoreCaseWarranty. The finally block repaints the
		/// grid so CellFormatting picks up the record's current state.
		/// </summary>
		private void BtnSyncSingle(object sender, EventArgs e)
		{
			RecordRechnung rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
			if (rechnung == null) return;

			if (!EnsureActivated()) return;

			using (var dlg = new FormCaseWarranty(rechnung, Data))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				if (!Data.StoreCaseWarranty(rechnung, dlg.VerzugSeit)) return;
			}

			SetWaitCursor(true);
			try { Data.SyncToInk(rechnung); }
			finally { gridRechnung.Refresh(); SetWaitCursor(false); }
		}

		private void BtnSyncClick(object sender, EventArgs e)
		{
			// The same button acts as cancel while running. It stays disabled until
			// SwitchRunningState(false) re-enables it.
			if (btnSync.Text.Equals(@"Abbruch"))
			{
				btnSync.Enabled = false;
				Data.StopSync();
				return;
			}

			var liste = Data.Rechnungen;
			if (liste.Count == 0)
			{
				MessageBox.Show(this, @"Es sind keine Forderungen geladen.", @"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (!EnsureActivated()) return;
			using (var dlg = new FormBulkWarranty(liste, Data))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				// Every pair returned by the dialog is stored before the single SyncToInk call
				// covers the whole list.
				foreach (var (rechnung, action) in dlg.Result)
				{
					Data.StoreBulkWarranty(rechnung, action);
				}
			}

			SetWaitCursor(true);
			try
			{
				this.lbMessages.Text = @"";
				Data.SyncToInk();
			}
			finally { gridRechnung.Refresh(); SetWaitCursor(false); }
		}

		/// <summary>
		/// UseWaitCursor covers the whole form, and Cursor.Current changes the cursor immediately.
		/// </summary>
		private void SetWaitCursor(bool wait)
		{
			UseWaitCursor = wait;
			Cursor.Current = wait ? Cursors.WaitCursor : Cursors.Default;
		}

		/// <summary>
		/// The consent dialog appears only when the connector is not yet activated. A cancelled
		/// dialog or a failed store returns false. EnsureIcoCustomer returns null on success; any
		/// other string is shown as the error and blocks the sync.
		/// </summary>
		private bool EnsureActivated()
		{
			if (!Data.IsConnectorActivated())
			{
				using (var dlg = new FormConsentActivation(Data.GetFirmaText()))	
				{
					if (dlg.ShowDialog(this) != DialogResult.OK) return false;
					if (!Data.StoreActivation(dlg.Result))
					{
						MessageBox.Show(this, @"Die Einwilligung konnte nicht gespeichert werden!" + "\n" + @"Bitte führen sie ein Update von Beldadex durch!", @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}

			var icoError = Data.EnsureIcoCustomer();
			if (icoError != null)
			{
				MessageBox.Show(this, icoError, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private void LbMessagesDrawItem(object sender, DrawItemEventArgs e)
		{
			// The index is -1 when there is nothing to draw. Items that are not MyListBoxItem are
			// left undrawn.
			if (e.Index < 0) return;
			if (lbMessages.Items[e.Index] is MyListBoxItem item)
			{
				e.DrawBackground();
				Graphics g = e.Graphics;
				SolidBrush bgBrush = new SolidBrush(Color.White);
				// The white fill covers the selection background that DrawBackground just painted,
				// so selected lines look like the others.
				g.FillRectangle(bgBrush, e.Bounds);
				SolidBrush brush = new SolidBrush(item.ItemColor);
				g.DrawString(item.Message, e.Font, brush, new PointF(e.Bounds.X, e.Bounds.Y));
				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// Checking one filter unchecks the other two, and unchecking leaves all three off. The
		/// three panels share the same spot, so at most one is visible.
		/// </summary>
		private void CbGedrucktClick(object sender, EventArgs e)
		{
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
			// The color applies to every cell of the row: "C" gives green-yellow, "E" red, and any
			// other value white.
			if (gridRechnung.Rows[e.RowIndex].DataBoundItem is RecordRechnung recordRechnung)
			{
				switch (recordRechnung.Rechnungart)
				{
					case "C":
						e.CellStyle.BackColor = Color.GreenYellow;
						break;
					case "E":
						e.CellStyle.BackColor = Color.Red;
						break;
					default:
						e.CellStyle.BackColor = Color.White;
						break;
				}
			}

		}

		private void MENHelp_Click(object sender, EventArgs e)
		{
			// Resolves to HELP\InkTransferIT.chm under the application path.
			string helpFilePath = Path.Combine(Path.Combine(MeldaVex.PlattformExtensions.MHWinExtensions.GetApplicationPath(), "HELP"), "InkTransferIT.chm");
			Help.ShowHelp(this, helpFilePath, HelpNavigator.TableOfContents);
		}

		private void MENVersion_Click(object sender, EventArgs e)
		{
			Data.CycleTransferMode();
			UpdateVersionMenuText();
		}

		private void UpdateVersionMenuText()
		{
			// For example, DryRun mode shows the assembly version followed by " (DryRun)".
			string debugSuffix = Data.TransferMode switch
			{
				InkTransferMode.Debug => " (Debug)",
				InkTransferMode.DryRun => " (DryRun)",
				_ => "",
			};
			MENVersion.Text = MeldaVex.PlattformExtensions.MHWinFormExtensions.GetAssemblyVersion() + debugSuffix;
		}

		private void menInfo_Click(object sender, EventArgs e)
		{
			// Only exactly Ctrl+Shift toggles the mode. The new value is the opposite of the
			// current menu text, so the text and Data.Spielwiese stay in step.
			if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
			{
				Data.Spielwiese = !"Spielwiese".Equals(menInfo.Text);
				menInfo.Text = Data.Spielwiese ? "Spielwiese" : "Produktion";
			}
		}

		private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void FormInkSync_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				LoadRechnungen();
			}
		}

		/// <summary>
		/// Handles both radio buttons. The year and invoice-number filters are available only under
		/// "Nach Jahr". Unchecking cbRechnr in code does not raise its Click, so its panel is
		/// hidden here.
		/// </summary>
		private void rbAlle_Click(object sender, EventArgs e)
		{
			edJahr.Enabled = rbJahr.Checked;
			cbRechnr.Enabled = rbJahr.Checked;
			if (!rbJahr.Checked) cbRechnr.Checked = false;
			paRechnr.Visible = cbRechnr.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Column Name values set here are the keys that GetColumnWidths saves, so renaming a
		/// column drops its stored width.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInkSync));
			this.paControls = new Panel();
			this.paAction = new Panel();
			this.lbPos = new Label();
			this.lbCount = new Label();
			this.btnCurrent = new Button();
			this.btnSync = new Button();
			this.paFilter = new Panel();
			this.paRechnr = new Panel();
			this.tbBisRech = new MaskedTextBox();
			this.tbVonRech = new MaskedTextBox();
			this.label7 = new Label();
			this.label8 = new Label();
			this.cbRechnr = new CheckBox();
			this.paKunde = new Panel();
			this.edBisObjekt = new TextBox();
			this.label2 = new Label();
			this.edVonObjekt = new TextBox();
			this.label1 = new Label();
			this.paStatus = new Panel();
			this.cbMitPdf = new CheckBox();
			this.edJahr = new NumericUpDown();
			this.rbJahr = new RadioButton();
			this.rbAlle = new RadioButton();
			this.btnLoad = new Button();
			this.cbKunde = new CheckBox();
			this.cbNachdatum = new CheckBox();
			this.paDatum = new Panel();
			this.edBisDatum = new DateTimePicker();
			this.edVonDatum = new DateTimePicker();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.cbFirma = new ComboBox();
			this.toolTip1 = new ToolTip(this.components);
			this.lbMessages = new ListBox();
			this.gridRechnung = new DataGridView();
			this.keObjekt = new DataGridViewTextBoxColumn();
			this.keAnlNr = new DataGridViewTextBoxColumn();
			this.keName = new DataGridViewTextBoxColumn();
			this.keAdresse = new DataGridViewTextBoxColumn();
			this.kePlz = new DataGridViewTextBoxColumn();
			this.keOrt = new DataGridViewTextBoxColumn();
			this.keBrennstoff = new DataGridViewTextBoxColumn();
			this.keKessel = new DataGridViewTextBoxColumn();
			this.keSpesen = new DataGridViewTextBoxColumn();
			this.keOffen = new DataGridViewTextBoxColumn();
			this.gridObjekt = new DataGridView();
			this.meObjekt = new DataGridViewTextBoxColumn();
			this.meName = new DataGridViewTextBoxColumn();
			this.meAdresse = new DataGridViewTextBoxColumn();
			this.mePlz = new DataGridViewTextBoxColumn();
			this.meOrt = new DataGridViewTextBoxColumn();
			this.meBetrag = new DataGridViewTextBoxColumn();
			this.lbAttachments = new ListBox();
			this.panel1 = new Panel();
			this.menuStrip1 = new MenuStrip();
			this.einstellungenToolStripMenuItem = new ToolStripMenuItem();
			this.MENHelp = new ToolStripMenuItem();
			this.MENVersion = new ToolStripMenuItem();
			this.menInfo = new ToolStripMenuItem();
			this.paRechDetail = new Panel();
			this.openFileDialog = new OpenFileDialog();
			this.paControls.SuspendLayout();
			this.paAction.SuspendLayout();
			this.paFilter.SuspendLayout();
			this.paRechnr.SuspendLayout();
			this.paKunde.SuspendLayout();
			this.paStatus.SuspendLayout();
			((ISupportInitialize)this.edJahr).BeginInit();
			this.paDatum.SuspendLayout();
			((ISupportInitialize)this.gridRechnung).BeginInit();
			((ISupportInitialize)this.gridObjekt).BeginInit();
			this.panel1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.paRechDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// paControls
			// 
			this.paControls.BackColor = SystemColors.Control;
			this.paControls.Controls.Add(this.paAction);
			this.paControls.Controls.Add(this.paFilter);
			this.paControls.Dock = DockStyle.Left;
			this.paControls.Location = new Point(0, 37);
			this.paControls.Margin = new Padding(5, 6, 5, 6);
			this.paControls.Name = "paControls";
			this.paControls.Size = new Size(311, 774);
			this.paControls.TabIndex = 12;
			// 
			// paAction
			// 
			this.paAction.BackColor = SystemColors.GradientActiveCaption;
			this.paAction.Controls.Add(this.lbPos);
			this.paAction.Controls.Add(this.lbCount);
			this.paAction.Controls.Add(this.btnCurrent);
			this.paAction.Controls.Add(this.btnSync);
			this.paAction.Dock = DockStyle.Bottom;
			this.paAction.Location = new Point(0, 555);
			this.paAction.Margin = new Padding(5, 6, 5, 6);
			this.paAction.Name = "paAction";
			this.paAction.Size = new Size(311, 219);
			this.paAction.TabIndex = 31;
			// 
			// lbPos
			// 
			this.lbPos.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lbPos.AutoSize = true;
			this.lbPos.Location = new Point(215, 164);
			this.lbPos.Margin = new Padding(5, 0, 5, 0);
			this.lbPos.Name = "lbPos";
			this.lbPos.Size = new Size(17, 25);
			this.lbPos.TabIndex = 33;
			this.lbPos.Text = " ";
			// 
			// lbCount
			// 
			this.lbCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lbCount.AutoSize = true;
			this.lbCount.Location = new Point(215, 108);
			this.lbCount.Margin = new Padding(5, 0, 5, 0);
			this.lbCount.Name = "lbCount";
			this.lbCount.Size = new Size(65, 25);
			this.lbCount.TabIndex = 32;
			this.lbCount.Text = "Anzahl";
			// 
			// btnCurrent
			// 
			this.btnCurrent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnCurrent.Location = new Point(19, 98);
			this.btnCurrent.Margin = new Padding(5, 6, 5, 6);
			this.btnCurrent.Name = "btnCurrent";
			this.btnCurrent.Size = new Size(186, 44);
			this.btnCurrent.TabIndex = 30;
			this.btnCurrent.Text = "Aktuellen Datensatz";
			this.toolTip1.SetToolTip(this.btnCurrent, "Synchronisiert die aktuell ausgewählte Feuerstätte");
			this.btnCurrent.UseVisualStyleBackColor = true;
			this.btnCurrent.Click += new EventHandler(this.BtnSyncSingle);
			// 
			// btnSync
			// 
			this.btnSync.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSync.Location = new Point(15, 154);
			this.btnSync.Margin = new Padding(5, 6, 5, 6);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new Size(190, 44);
			this.btnSync.TabIndex = 29;
			this.btnSync.Text = "Alle";
			this.toolTip1.SetToolTip(this.btnSync, "Startet die Synchronisation für alle angezeigten Feuerstätten");
			this.btnSync.UseVisualStyleBackColor = true;
			this.btnSync.Click += new EventHandler(this.BtnSyncClick);
			// 
			// paFilter
			// 
			this.paFilter.Controls.Add(this.paRechnr);
			this.paFilter.Controls.Add(this.cbRechnr);
			this.paFilter.Controls.Add(this.paKunde);
			this.paFilter.Controls.Add(this.paStatus);
			this.paFilter.Controls.Add(this.btnLoad);
			this.paFilter.Controls.Add(this.cbKunde);
			this.paFilter.Controls.Add(this.cbNachdatum);
			this.paFilter.Controls.Add(this.paDatum);
			this.paFilter.Controls.Add(this.label5);
			this.paFilter.Controls.Add(this.cbFirma);
			this.paFilter.Location = new Point(0, 0);
			this.paFilter.Margin = new Padding(5, 6, 5, 6);
			this.paFilter.Name = "paFilter";
			this.paFilter.Size = new Size(311, 556);
			this.paFilter.TabIndex = 30;
			// 
			// paRechnr
			// 
			this.paRechnr.Controls.Add(this.tbBisRech);
			this.paRechnr.Controls.Add(this.tbVonRech);
			this.paRechnr.Controls.Add(this.label7);
			this.paRechnr.Controls.Add(this.label8);
			this.paRechnr.Location = new Point(9, 368);
			this.paRechnr.Margin = new Padding(5, 6, 5, 6);
			this.paRechnr.Name = "paRechnr";
			this.paRechnr.Size = new Size(280, 110);
			this.paRechnr.TabIndex = 39;
			this.paRechnr.Visible = false;
			// 
			// tbBisRech
			// 
			this.tbBisRech.Location = new Point(165, 56);
			this.tbBisRech.Margin = new Padding(5, 6, 5, 6);
			this.tbBisRech.Mask = "#####";
			this.tbBisRech.Name = "tbBisRech";
			this.tbBisRech.Size = new Size(93, 31);
			this.tbBisRech.TabIndex = 5;
			this.toolTip1.SetToolTip(this.tbBisRech, "Fortlaufende Rechnungsnummer (ohne Jahr und Firma)");
			// 
			// tbVonRech
			// 
			this.tbVonRech.Location = new Point(165, 6);
			this.tbVonRech.Margin = new Padding(5, 6, 5, 6);
			this.tbVonRech.Mask = "#####";
			this.tbVonRech.Name = "tbVonRech";
			this.tbVonRech.Size = new Size(93, 31);
			this.tbVonRech.TabIndex = 4;
			this.toolTip1.SetToolTip(this.tbVonRech, "Fortlaufende Rechnungsnummer (ohne Jahr und Firma)");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(21, 65);
			this.label7.Margin = new Padding(5, 0, 5, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(106, 25);
			this.label7.TabIndex = 2;
			this.label7.Text = "Bis Rech-Nr:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(20, 14);
			this.label8.Margin = new Padding(5, 0, 5, 0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(115, 25);
			this.label8.TabIndex = 0;
			this.label8.Text = "Von Rech-Nr:";
			// 
			// cbRechnr
			// 
			this.cbRechnr.AutoSize = true;
			this.cbRechnr.Location = new Point(174, 322);
			this.cbRechnr.Margin = new Padding(5, 6, 5, 6);
			this.cbRechnr.Name = "cbRechnr";
			this.cbRechnr.Size = new Size(121, 29);
			this.cbRechnr.TabIndex = 38;
			this.cbRechnr.Text = "Nach ReNr";
			this.toolTip1.SetToolTip(this.cbRechnr, "Auswahl nach der Rechnungsnummer");
			this.cbRechnr.UseVisualStyleBackColor = true;
			this.cbRechnr.Click += new EventHandler(this.CbGedrucktClick);
			// 
			// paKunde
			// 
			this.paKunde.Controls.Add(this.edBisObjekt);
			this.paKunde.Controls.Add(this.label2);
			this.paKunde.Controls.Add(this.edVonObjekt);
			this.paKunde.Controls.Add(this.label1);
			this.paKunde.Location = new Point(14, 368);
			this.paKunde.Margin = new Padding(5, 6, 5, 6);
			this.paKunde.Name = "paKunde";
			this.paKunde.Size = new Size(280, 110);
			this.paKunde.TabIndex = 34;
			this.paKunde.Visible = false;
			// 
			// edBisObjekt
			// 
			this.edBisObjekt.Location = new Point(115, 58);
			this.edBisObjekt.Margin = new Padding(5, 6, 5, 6);
			this.edBisObjekt.Name = "edBisObjekt";
			this.edBisObjekt.Size = new Size(138, 31);
			this.edBisObjekt.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(21, 65);
			this.label2.Margin = new Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(83, 25);
			this.label2.TabIndex = 2;
			this.label2.Text = "Bis KdNr:";
			// 
			// edVonObjekt
			// 
			this.edVonObjekt.Location = new Point(115, 8);
			this.edVonObjekt.Margin = new Padding(5, 6, 5, 6);
			this.edVonObjekt.Name = "edVonObjekt";
			this.edVonObjekt.Size = new Size(138, 31);
			this.edVonObjekt.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(20, 14);
			this.label1.Margin = new Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(92, 25);
			this.label1.TabIndex = 0;
			this.label1.Text = "Von KdNr:";
			// 
			// paStatus
			// 
			this.paStatus.Controls.Add(this.cbMitPdf);
			this.paStatus.Controls.Add(this.edJahr);
			this.paStatus.Controls.Add(this.rbJahr);
			this.paStatus.Controls.Add(this.rbAlle);
			this.paStatus.Location = new Point(5, 71);
			this.paStatus.Margin = new Padding(5, 6, 5, 6);
			this.paStatus.Name = "paStatus";
			this.paStatus.Size = new Size(280, 195);
			this.paStatus.TabIndex = 33;
			this.toolTip1.SetToolTip(this.paStatus, "Hier wird eingestellt, welche Rechnungen nun zur Übertragung geladen werden");
			// 
			// cbMitPdf
			// 
			this.cbMitPdf.AutoSize = true;
			this.cbMitPdf.Checked = true;
			this.cbMitPdf.CheckState = CheckState.Checked;
			this.cbMitPdf.Location = new Point(21, 128);
			this.cbMitPdf.Name = "cbMitPdf";
			this.cbMitPdf.Size = new Size(237, 29);
			this.cbMitPdf.TabIndex = 39;
			this.cbMitPdf.Text = "Nur Rechnungen mit PDF";
			this.cbMitPdf.UseVisualStyleBackColor = true;
			// 
			// edJahr
			// 
			this.edJahr.Enabled = false;
			this.edJahr.Location = new Point(145, 70);
			this.edJahr.Margin = new Padding(5, 6, 5, 6);
			this.edJahr.Maximum = new decimal(new int[] { 2099, 0, 0, 0 });
			this.edJahr.Minimum = new decimal(new int[] { 2010, 0, 0, 0 });
			this.edJahr.Name = "edJahr";
			this.edJahr.Size = new Size(85, 31);
			this.edJahr.TabIndex = 38;
			this.edJahr.Value = new decimal(new int[] { 2022, 0, 0, 0 });
			// 
			// rbJahr
			// 
			this.rbJahr.AutoSize = true;
			this.rbJahr.Location = new Point(19, 70);
			this.rbJahr.Margin = new Padding(4);
			this.rbJahr.Name = "rbJahr";
			this.rbJahr.Size = new Size(113, 29);
			this.rbJahr.TabIndex = 1;
			this.rbJahr.Text = "Nach Jahr";
			this.rbJahr.UseVisualStyleBackColor = true;
			this.rbJahr.Click += new EventHandler(this.rbAlle_Click);
			// 
			// rbAlle
			// 
			this.rbAlle.AutoSize = true;
			this.rbAlle.Checked = true;
			this.rbAlle.Location = new Point(18, 16);
			this.rbAlle.Margin = new Padding(4);
			this.rbAlle.Name = "rbAlle";
			this.rbAlle.Size = new Size(232, 29);
			this.rbAlle.TabIndex = 0;
			this.rbAlle.TabStop = true;
			this.rbAlle.Text = "Alle offenen Mahnungen";
			this.rbAlle.UseVisualStyleBackColor = true;
			this.rbAlle.Click += new EventHandler(this.rbAlle_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new Point(19, 489);
			this.btnLoad.Margin = new Padding(5, 6, 5, 6);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new Size(186, 44);
			this.btnLoad.TabIndex = 32;
			this.btnLoad.Text = "Erneut laden (F9)";
			this.toolTip1.SetToolTip(this.btnLoad, "Laden aller zu synchronisierenden Rechnungen gemäß den aktuellen Einstellungen (F9)");
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new EventHandler(this.BtnLoadClick);
			// 
			// cbKunde
			// 
			this.cbKunde.AutoSize = true;
			this.cbKunde.Location = new Point(26, 279);
			this.cbKunde.Margin = new Padding(5, 6, 5, 6);
			this.cbKunde.Name = "cbKunde";
			this.cbKunde.Size = new Size(163, 29);
			this.cbKunde.TabIndex = 31;
			this.cbKunde.Text = "Nach Kundennr.";
			this.toolTip1.SetToolTip(this.cbKunde, "Auswahl nach der Kundennummer");
			this.cbKunde.UseVisualStyleBackColor = true;
			this.cbKunde.Click += new EventHandler(this.CbGedrucktClick);
			// 
			// cbNachdatum
			// 
			this.cbNachdatum.AutoSize = true;
			this.cbNachdatum.Location = new Point(26, 322);
			this.cbNachdatum.Margin = new Padding(5, 6, 5, 6);
			this.cbNachdatum.Name = "cbNachdatum";
			this.cbNachdatum.Size = new Size(137, 29);
			this.cbNachdatum.TabIndex = 30;
			this.cbNachdatum.Text = "Nach Datum";
			this.toolTip1.SetToolTip(this.cbNachdatum, "Auswahl nach dem Rechnungsdatum");
			this.cbNachdatum.UseVisualStyleBackColor = true;
			this.cbNachdatum.Click += new EventHandler(this.CbGedrucktClick);
			// 
			// paDatum
			// 
			this.paDatum.Controls.Add(this.edBisDatum);
			this.paDatum.Controls.Add(this.edVonDatum);
			this.paDatum.Controls.Add(this.label3);
			this.paDatum.Controls.Add(this.label4);
			this.paDatum.Location = new Point(5, 368);
			this.paDatum.Margin = new Padding(5, 6, 5, 6);
			this.paDatum.Name = "paDatum";
			this.paDatum.Size = new Size(280, 110);
			this.paDatum.TabIndex = 29;
			this.paDatum.Visible = false;
			// 
			// edBisDatum
			// 
			this.edBisDatum.Format = DateTimePickerFormat.Short;
			this.edBisDatum.Location = new Point(95, 61);
			this.edBisDatum.Margin = new Padding(5, 6, 5, 6);
			this.edBisDatum.Name = "edBisDatum";
			this.edBisDatum.Size = new Size(158, 31);
			this.edBisDatum.TabIndex = 4;
			// 
			// edVonDatum
			// 
			this.edVonDatum.Format = DateTimePickerFormat.Short;
			this.edVonDatum.Location = new Point(95, 14);
			this.edVonDatum.Margin = new Padding(5, 6, 5, 6);
			this.edVonDatum.Name = "edVonDatum";
			this.edVonDatum.Size = new Size(158, 31);
			this.edVonDatum.TabIndex = 3;
			this.edVonDatum.Value = new DateTime(2017, 1, 1, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(21, 61);
			this.label3.Margin = new Padding(5, 0, 5, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(38, 25);
			this.label3.TabIndex = 2;
			this.label3.Text = "Bis:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(21, 25);
			this.label4.Margin = new Padding(5, 0, 5, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(47, 25);
			this.label4.TabIndex = 0;
			this.label4.Text = "Von:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(10, 31);
			this.label5.Margin = new Padding(5, 0, 5, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(60, 25);
			this.label5.TabIndex = 27;
			this.label5.Text = "Firma:";
			// 
			// cbFirma
			// 
			this.cbFirma.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFirma.FormattingEnabled = true;
			this.cbFirma.Location = new Point(70, 25);
			this.cbFirma.Margin = new Padding(5, 6, 5, 6);
			this.cbFirma.Name = "cbFirma";
			this.cbFirma.Size = new Size(65, 33);
			this.cbFirma.TabIndex = 26;
			// 
			// lbMessages
			// 
			this.lbMessages.Dock = DockStyle.Fill;
			this.lbMessages.DrawMode = DrawMode.OwnerDrawFixed;
			this.lbMessages.FormattingEnabled = true;
			this.lbMessages.Location = new Point(0, 0);
			this.lbMessages.Margin = new Padding(5, 6, 5, 6);
			this.lbMessages.Name = "lbMessages";
			this.lbMessages.Size = new Size(1198, 225);
			this.lbMessages.TabIndex = 9;
			this.toolTip1.SetToolTip(this.lbMessages, "Fortschrittsanzeige");
			this.lbMessages.DrawItem += new DrawItemEventHandler(this.LbMessagesDrawItem);
			// 
			// gridRechnung
			// 
			this.gridRechnung.AllowUserToAddRows = false;
			this.gridRechnung.AllowUserToDeleteRows = false;
			this.gridRechnung.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridRechnung.Columns.AddRange(new DataGridViewColumn[] {
				this.keObjekt,
				this.keAnlNr,
				this.keName,
				this.keAdresse,
				this.kePlz,
				this.keOrt,
				this.keBrennstoff,
				this.keKessel,
				this.keSpesen,
				this.keOffen});
			this.gridRechnung.Dock = DockStyle.Fill;
			this.gridRechnung.Location = new Point(311, 37);
			this.gridRechnung.Margin = new Padding(5, 6, 5, 6);
			this.gridRechnung.Name = "gridRechnung";
			this.gridRechnung.ReadOnly = true;
			this.gridRechnung.RowHeadersWidth = 51;
			this.gridRechnung.Size = new Size(1198, 305);
			this.gridRechnung.TabIndex = 15;
			this.toolTip1.SetToolTip(this.gridRechnung, "Alle zu übertragenden Rechnungen");
			this.gridRechnung.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridRechnung_CellFormatting);
			this.gridRechnung.SelectionChanged += new EventHandler(this.GridRechnungSelectionChanged);
			// 
			// keObjekt
			// 
			this.keObjekt.DataPropertyName = "Kunde";
			this.keObjekt.HeaderText = "Kunde";
			this.keObjekt.MinimumWidth = 6;
			this.keObjekt.Name = "keObjekt";
			this.keObjekt.ReadOnly = true;
			this.keObjekt.Width = 125;
			// 
			// keAnlNr
			// 
			this.keAnlNr.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keAnlNr.DataPropertyName = "Renr";
			this.keAnlNr.FillWeight = 120F;
			this.keAnlNr.HeaderText = "ReNr";
			this.keAnlNr.MinimumWidth = 6;
			this.keAnlNr.Name = "keAnlNr";
			this.keAnlNr.ReadOnly = true;
			this.keAnlNr.Width = 86;
			// 
			// keName
			// 
			this.keName.DataPropertyName = "KundeTitelname";
			this.keName.HeaderText = "Name";
			this.keName.MinimumWidth = 6;
			this.keName.Name = "keName";
			this.keName.ReadOnly = true;
			this.keName.Width = 120;
			// 
			// keAdresse
			// 
			this.keAdresse.DataPropertyName = "KundeStrAdresse";
			this.keAdresse.HeaderText = "Adresse";
			this.keAdresse.MinimumWidth = 6;
			this.keAdresse.Name = "keAdresse";
			this.keAdresse.ReadOnly = true;
			this.keAdresse.Width = 130;
			// 
			// kePlz
			// 
			this.kePlz.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.kePlz.DataPropertyName = "Kundeplz";
			this.kePlz.HeaderText = "PLZ";
			this.kePlz.MinimumWidth = 6;
			this.kePlz.Name = "kePlz";
			this.kePlz.ReadOnly = true;
			this.kePlz.Width = 77;
			// 
			// keOrt
			// 
			this.keOrt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keOrt.DataPropertyName = "Kundeort";
			this.keOrt.HeaderText = "Ort";
			this.keOrt.MinimumWidth = 6;
			this.keOrt.Name = "keOrt";
			this.keOrt.ReadOnly = true;
			this.keOrt.Width = 74;
			// 
			// keBrennstoff
			// 
			this.keBrennstoff.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keBrennstoff.DataPropertyName = "Datum";
			this.keBrennstoff.HeaderText = "Datum";
			this.keBrennstoff.MinimumWidth = 6;
			this.keBrennstoff.Name = "keBrennstoff";
			this.keBrennstoff.ReadOnly = true;
			this.keBrennstoff.Width = 102;
			// 
			// keKessel
			// 
			this.keKessel.DataPropertyName = "Rechnungsbetrag";
			dataGridViewCellStyle1.Format = "C2";
			dataGridViewCellStyle1.NullValue = null;
			this.keKessel.DefaultCellStyle = dataGridViewCellStyle1;
			this.keKessel.HeaderText = "Betrag";
			this.keKessel.MinimumWidth = 6;
			this.keKessel.Name = "keKessel";
			this.keKessel.ReadOnly = true;
			this.keKessel.Width = 140;
			// 
			// keSpesen
			// 
			this.keSpesen.DataPropertyName = "GesamtSpesen";
			dataGridViewCellStyle2.Format = "C2";
			dataGridViewCellStyle2.NullValue = null;
			this.keSpesen.DefaultCellStyle = dataGridViewCellStyle2;
			this.keSpesen.HeaderText = "Spesen";
			this.keSpesen.MinimumWidth = 8;
			this.keSpesen.Name = "keSpesen";
			this.keSpesen.ReadOnly = true;
			this.keSpesen.Width = 80;
			// 
			// keOffen
			// 
			this.keOffen.DataPropertyName = "GesamtOffen";
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.Format = "C2";
			dataGridViewCellStyle3.NullValue = null;
			this.keOffen.DefaultCellStyle = dataGridViewCellStyle3;
			this.keOffen.HeaderText = "Offen";
			this.keOffen.MinimumWidth = 8;
			this.keOffen.Name = "keOffen";
			this.keOffen.ReadOnly = true;
			this.keOffen.Width = 140;
			// 
			// gridObjekt
			// 
			this.gridObjekt.AllowUserToAddRows = false;
			this.gridObjekt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridObjekt.Columns.AddRange(new DataGridViewColumn[] {
				this.meObjekt,
				this.meName,
				this.meAdresse,
				this.mePlz,
				this.meOrt,
				this.meBetrag});
			this.gridObjekt.Dock = DockStyle.Left;
			this.gridObjekt.Location = new Point(0, 0);
			this.gridObjekt.Margin = new Padding(5, 6, 5, 6);
			this.gridObjekt.Name = "gridObjekt";
			this.gridObjekt.ReadOnly = true;
			this.gridObjekt.RowHeadersWidth = 51;
			this.gridObjekt.Size = new Size(830, 244);
			this.gridObjekt.TabIndex = 15;
			this.toolTip1.SetToolTip(this.gridObjekt, "Objekte der aktuellen Rechnung");
			// 
			// meObjekt
			// 
			this.meObjekt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meObjekt.DataPropertyName = "Objekt";
			this.meObjekt.HeaderText = "Objekt";
			this.meObjekt.MinimumWidth = 6;
			this.meObjekt.Name = "meObjekt";
			this.meObjekt.ReadOnly = true;
			this.meObjekt.Width = 101;
			// 
			// meName
			// 
			this.meName.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meName.DataPropertyName = "Titelname";
			this.meName.FillWeight = 150F;
			this.meName.HeaderText = "Name";
			this.meName.MinimumWidth = 6;
			this.meName.Name = "meName";
			this.meName.ReadOnly = true;
			this.meName.Width = 95;
			// 
			// meAdresse
			// 
			this.meAdresse.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meAdresse.DataPropertyName = "StrAdresse";
			this.meAdresse.FillWeight = 150F;
			this.meAdresse.HeaderText = "Adresse";
			this.meAdresse.MinimumWidth = 6;
			this.meAdresse.Name = "meAdresse";
			this.meAdresse.ReadOnly = true;
			this.meAdresse.Width = 111;
			// 
			// mePlz
			// 
			this.mePlz.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.mePlz.DataPropertyName = "Plz";
			this.mePlz.HeaderText = "Plz";
			this.mePlz.MinimumWidth = 6;
			this.mePlz.Name = "mePlz";
			this.mePlz.ReadOnly = true;
			this.mePlz.Width = 70;
			// 
			// meOrt
			// 
			this.meOrt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meOrt.DataPropertyName = "Ort";
			this.meOrt.FillWeight = 150F;
			this.meOrt.HeaderText = "Ort";
			this.meOrt.MinimumWidth = 6;
			this.meOrt.Name = "meOrt";
			this.meOrt.ReadOnly = true;
			this.meOrt.Width = 74;
			// 
			// meBetrag
			// 
			this.meBetrag.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meBetrag.DataPropertyName = "Brutto";
			dataGridViewCellStyle4.Format = "C2";
			dataGridViewCellStyle4.NullValue = null;
			this.meBetrag.DefaultCellStyle = dataGridViewCellStyle4;
			this.meBetrag.HeaderText = "Betrag";
			this.meBetrag.MinimumWidth = 6;
			this.meBetrag.Name = "meBetrag";
			this.meBetrag.ReadOnly = true;
			this.meBetrag.Width = 99;
			// 
			// lbAttachments
			// 
			this.lbAttachments.Dock = DockStyle.Fill;
			this.lbAttachments.FormattingEnabled = true;
			this.lbAttachments.Location = new Point(830, 0);
			this.lbAttachments.Margin = new Padding(5, 6, 5, 6);
			this.lbAttachments.Name = "lbAttachments";
			this.lbAttachments.Size = new Size(368, 244);
			this.lbAttachments.TabIndex = 16;
			this.toolTip1.SetToolTip(this.lbAttachments, "Zusätzliche Attachments zur aktuellen Rechnung. ");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbMessages);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(311, 586);
			this.panel1.Margin = new Padding(5, 6, 5, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1198, 225);
			this.panel1.TabIndex = 13;
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new Size(20, 20);
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.einstellungenToolStripMenuItem,
				this.MENHelp,
				this.MENVersion,
				this.menInfo});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new Padding(10, 4, 0, 4);
			this.menuStrip1.Size = new Size(1509, 37);
			this.menuStrip1.TabIndex = 16;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// einstellungenToolStripMenuItem
			// 
			this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
			this.einstellungenToolStripMenuItem.Size = new Size(132, 29);
			this.einstellungenToolStripMenuItem.Text = "Einstellungen";
			this.einstellungenToolStripMenuItem.Click += new EventHandler(this.einstellungenToolStripMenuItem_Click);
			// 
			// MENHelp
			// 
			this.MENHelp.Alignment = ToolStripItemAlignment.Right;
			this.MENHelp.Name = "MENHelp";
			this.MENHelp.Size = new Size(64, 29);
			this.MENHelp.Text = "Hilfe";
			this.MENHelp.Click += new EventHandler(this.MENHelp_Click);
			// 
			// MENVersion
			// 
			this.MENVersion.Alignment = ToolStripItemAlignment.Right;
			this.MENVersion.Name = "MENVersion";
			this.MENVersion.Size = new Size(86, 29);
			this.MENVersion.Text = "Version";
			this.MENVersion.Click += new EventHandler(this.MENVersion_Click);
			// 
			// menInfo
			// 
			this.menInfo.Alignment = ToolStripItemAlignment.Right;
			this.menInfo.Name = "menInfo";
			this.menInfo.Size = new Size(116, 29);
			this.menInfo.Text = "Produktion";
			this.menInfo.Click += new EventHandler(this.menInfo_Click);
			// 
			// paRechDetail
			// 
			this.paRechDetail.Controls.Add(this.lbAttachments);
			this.paRechDetail.Controls.Add(this.gridObjekt);
			this.paRechDetail.Dock = DockStyle.Bottom;
			this.paRechDetail.Location = new Point(311, 342);
			this.paRechDetail.Margin = new Padding(5, 6, 5, 6);
			this.paRechDetail.Name = "paRechDetail";
			this.paRechDetail.Size = new Size(1198, 244);
			this.paRechDetail.TabIndex = 17;
			// 
			// FormInkSync
			// 
			this.AutoScaleDimensions = new SizeF(10F, 25F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1509, 811);
			this.Controls.Add(this.gridRechnung);
			this.Controls.Add(this.paRechDetail);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.paControls);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new Padding(5, 6, 5, 6);
			this.MinimumSize = new Size(1522, 762);
			this.Name = "FormInkSync";
			this.Text = "Synchronisation InCaseOfLaw - Inkasso";
			this.KeyDown += new KeyEventHandler(this.FormInkSync_KeyDown);
			this.paControls.ResumeLayout(false);
			this.paAction.ResumeLayout(false);
			this.paAction.PerformLayout();
			this.paFilter.ResumeLayout(false);
			this.paFilter.PerformLayout();
			this.paRechnr.ResumeLayout(false);
			this.paRechnr.PerformLayout();
			this.paKunde.ResumeLayout(false);
			this.paKunde.PerformLayout();
			this.paStatus.ResumeLayout(false);
			this.paStatus.PerformLayout();
			((ISupportInitialize)this.edJahr).EndInit();
			this.paDatum.ResumeLayout(false);
			this.paDatum.PerformLayout();
			((ISupportInitialize)this.gridRechnung).EndInit();
			((ISupportInitialize)this.gridObjekt).EndInit();
			this.panel1.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.paRechDetail.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
