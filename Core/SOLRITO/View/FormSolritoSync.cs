/*
 * Loads boilers (Kessel) with their measurements from the DataModuleSolrito behind the form's
 * ViewModel and pushes them to SOLRITO, one row or all rows at a time. A second page fetches
 * change lists and writes them back. Work runs in the data module, which reports back through
 * controller notifications. ControllerOnNotifyChange maps each notification ID to a grid refresh,
 * a colored status line, a row highlight or a switch of the start/cancel button. Startup order
 * matters: OnShown checks the database version, then fills the firm lists, and selecting the first
 * firm already triggers a boiler load. The Land value of the data module decides which panels,
 * sync modes and help file apply.
 */
using SharedViews;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.CalcHandler;
using MeldaVex.PlattformExtensions;

using SOLRITO.Engine.SolritoClients;
using SOLRITO.View.Properties;
using SOLRITO.Engine;
using WNGlobals;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace SOLRITO.View
{
	public partial class FormSolritoSync : FormBase
	{
		/// <summary>
		/// Notification IDs arriving in ControllerOnNotifyChange; each value must match the ID the
		/// sender raises, or the notification is ignored.
		/// </summary>
		private const int ChangeWorkEntity = 10001;
		private const int ChangeStatusMessage = 30002;
		private const int ChangeRunState = 30003;
		private const int ChangeIdle = 30004;
		private const int ChangeNextItem = 30005;
		private const int ChangeErrorMessage = 30006;
		private const int ChangeItem = 30007;
		private const int ChangeLoadChange = 30008;
		private const int ChangeRefreshChanges = 30009;
		private const int ChangeLand = 30010;

		/// <summary>
		/// Set after the first OnShown so the explicit LoadKessel there runs only while it is still
		/// false.
		/// </summary>
		private bool kesselLoaded;

		/// <summary>
		/// Null when ViewModel is not a DataModuleSolrito, because of the "as" cast; almost every
		/// handler dereferences it.
		/// </summary>
		private DataModuleSolrito Data => ViewModel as DataModuleSolrito;

		/// <summary>
		/// Builds only the controls, with no controller; the members that read Data need the other
		/// constructor.
		/// </summary>
		public FormSolritoSync()
		{
			InitializeComponent();
		}

		public FormSolritoSync(ControllerBase controller) : base(controller)
		{
			InitializeComponent();
			// FlatButtons with a fixed one-pixel item height hides the tab headers, so the pages
			// are switched only through the menu items.
			tabControl.Appearance = TabAppearance.FlatButtons;
			tabControl.ItemSize = new Size(0, 1);
			tabControl.SizeMode = TabSizeMode.Fixed;
			// Without this the grids would add a column for every public property; only the
			// designer columns should show.
			gridKessel.AutoGenerateColumns = false;
			gridMessungen.AutoGenerateColumns = false;
			gridChanges.AutoGenerateColumns = false;
			SetLandVisibilities();
			menVersion.Text = MHWinFormExtensions.GetAssemblyVersion();
			Text = Resources.FormSolritoSync_Titel;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// If the version check fails, the method returns before any firm or boiler is loaded,
			// so the form stays empty.
			if (!Data.CheckDbVersion())
			{
				MessageBox.Show(Resources.CHECK_VERSION, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Process.Start(new ProcessStartInfo("http://www.software-vendor.example/demo-downloads.html") { UseShellExecute = true });
				return;
			}
			// LoadFirmen sets cbFirma.SelectedIndex to 0, which raises
			// cbFirma_SelectedValueChanged and loads the boilers once already.
			if (LoadFirmen())
			{
				if (!kesselLoaded)
				{
					LoadKessel();
				}
			}
			kesselLoaded = true;
			LoadGemeinden();
			LoadStrassen();
		}
		private void LoadGemeinden()
		{
			cbGemeinden.Items.Clear();
			cbGemeinden.DisplayMember = "Gemeinde";
			// The empty first entry means no Gemeinde filter. GetSolritoChanges turns a missing or
			// non-positive Nr into null.
			cbGemeinden.Items.Add(new EGemeinde());
			foreach (var g in Data.Gemeinden)
			{
				cbGemeinden.Items.Add(g);
			}
			if (cbGemeinden.Items.Count > 0)
			{
				cbGemeinden.SelectedIndex = 0;
			}
			cbGemeinden.SelectedIndex = 0;
		}
		private void LoadStrassen()
		{
			cbStrassen.Items.Clear();
			cbStrassen.DisplayMember = "Strasse";
			// The empty first entry means no street filter; GetSolritoChanges turns a missing or
			// non-positive Strassenkennziffer into null.
			cbStrassen.Items.Add(new EAdresse());
			foreach (var g in Data.Strassen)
			{
				cbStrassen.Items.Add(g);
			}
			if (cbStrassen.Items.Count > 0)
			{
				cbStrassen.SelectedIndex = 0;
			}
			cbStrassen.SelectedIndex = 0;
		}

		private bool LoadFirmen()
		{
			// An empty firm list is reported as a credentials error, and the caller then skips
			// loading boilers.
			if (Data.GetFirmenliste.Count == 0)
			{
				MessageBox.Show(this, Resources.CREDENTIALS_WRONG, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Both combos get the same items in the same order, so
			// cbFirmaChanges_SelectedIndexChanged can mirror by index and short.Parse of the text
			// gives the firm number back.
			foreach (short item in Data.GetFirmenliste)
			{
				cbFirma.Items.Add(item.ToString());
				cbFirmaChanges.Items.Add(item.ToString());
			}
			cbFirma.SelectedIndex = 0;
			cbFirmaChanges.SelectedIndex = 0;
			return true;
		}

		protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
		{
			base.ControllerOnNotifyChange(sender, e);
			switch (e.ChangeId)
			{
				// Only refreshes when the changed entity is this form's own ViewModel;
				// notifications for other entities fall through.
				case ChangeWorkEntity when e.Parameter == ViewModel:
					RefreshView();
					break;
				case ChangeStatusMessage:
					DisplayStatusMessage(e.Parameter);
					break;
				case ChangeRunState:
					SwitchRunningState(true);
					break;
				case ChangeIdle:
					SwitchRunningState(false);
					break;
				case ChangeNextItem:
					ShowCurrentRecord(e.Parameter as IKessel);
					break;
				case ChangeItem:
					ShowCurrentChange(e.Parameter as SolritoChanges);
					break;
				case ChangeLoadChange:
					RefreshChanges(true);
					break;
				case ChangeRefreshChanges:
					RefreshChanges(false);
					break;
				case ChangeLand:
					SetLandVisibilities();
					break;
				case ChangeErrorMessage:
					MyListBoxItem item2 = new MyListBoxItem(Color.Red, e.Parameter.ToString());
					lbMessages.Items.Add(item2);
					break;
			}
			// Pumps the message queue after every notification so lists and grids repaint while a
			// long sync keeps sending updates.
			Application.DoEvents();
		}

		private void SetLandVisibilities()
		{
			menLand.Text = Data.Spielwiese ? "Spielwiese " + UnitDbConstants.GetBundesland(Data.Land) : UnitDbConstants.GetBundesland(Data.Land);
			// paGizmo is assigned again below, and the later assignment wins: the GIS panel ends
			// up visible only for Land 7.
			paGizmo.Visible = Data.Land != 6;
			paBgld.Visible = Data.Land == 6;
			tbChanges.Visible = Data.Land != 6;
			rbNoGis.Visible = Data.Land == 7 || Data.Land == 1 || Data.Land == 2 || Data.Land == 4;
			paGizmo.Visible = Data.Land == 7;
			paChangesAdr.Visible = Data.Land != 3;
			// For Land 0 only measurements can be synced, so the mode is forced to Nur Messungen,
			// its radio buttons are hidden and the date range is shown.
			if (Data.Land == 0)
			{
				cbMessungen.Checked = true;
				cbMessungen.Visible = false;
				cbBeides.Visible = false;
				cbKessel.Visible = false;
				paDatum.Visible = true;
			}
		}

		private void ShowCurrentChange(SolritoChanges change)
		{
			gridChanges.ClearSelection();
			foreach (DataGridViewRow r in gridChanges.Rows)
			{
				// Matches by reference, so the notification has to carry the same object that is
				// bound to the grid row.
				if (r.DataBoundItem == change)
				{
					if (change.Ok)
					{
						r.DefaultCellStyle.BackColor = Color.Chartreuse;
					}
					else
					if (change.Error)
					{
						r.DefaultCellStyle.BackColor = Color.Red;
					}
					else
					{
						r.DefaultCellStyle.BackColor = Color.LightYellow;
					}
					r.Selected = true;
					// Keeps about ten rows above the current one; for example, row index 25
					// scrolls so that row 15 is at the top. Rows 0 to 10 do not scroll.
					if (r.Index > 10)
					{
						gridChanges.FirstDisplayedScrollingRowIndex = r.Index - 10;
					}
					break;
				}
			}
		}

		private void ShowCurrentRecord(IKessel kessel)
		{
			gridKessel.ClearSelection();
			foreach (DataGridViewRow r in gridKessel.Rows)
			{
				if (r.DataBoundItem == kessel)
				{
					// The checks run in order, so a status of "3" whose measurements are not all
					// OK shows yellow, not green. Statuses with no branch keep their earlier row
					// color.
					if (kessel.Hdbstatus == null)
					{
						r.DefaultCellStyle.BackColor = Color.White;
					}
					else
					if (kessel.Hdbstatus.Equals("2"))
					{
						r.DefaultCellStyle.BackColor = Color.Red;
					}
					else
					if (kessel.Hdbstatus.Equals("6"))
					{
						r.DefaultCellStyle.BackColor = Color.CornflowerBlue;
					}
					else
					if (!kessel.AlleMessungenOk)
					{
						r.DefaultCellStyle.BackColor = Color.Yellow;
					}
					else
					if (kessel.Hdbstatus.Equals("3"))
					{
						r.DefaultCellStyle.BackColor = Color.Chartreuse;
					}
					else
					if (kessel.Hdbstatus.Equals("1"))
					{
						r.DefaultCellStyle.BackColor = Color.LightYellow;
					}
					r.Selected = true;
					if (r.Index > 5)
					{
						gridKessel.FirstDisplayedScrollingRowIndex = r.Index - 5;
					}
					break;
				}
			}
		}

		private void SwitchRunningState(bool isRunning)
		{

			btnLoad.Enabled = !isRunning;
			btnSyncSingle.Enabled = !isRunning;
			// BtnSyncClick reads this caption to decide between stopping and starting, so the text
			// doubles as the run state.
			btnSync.Text = isRunning ? "Abbruch" : "Start";
			// Re-enabled in both states, undoing the disable BtnSyncClick sets while a stop is
			// pending.
			btnSync.Enabled = true;
		}

		private void DisplayStatusMessage(object param)
		{
			if (param is SolritoSyncState message)
			{
				string space;
				// Each SyncEbene from 1 to 4 indents two more spaces and prefixes the object
				// number. Levels 1 to 3 take it from Kessel and level 4 from Messung; a null
				// object leaves just the colon.
				if (message.SyncEbene == 1)
				{
					space = "  " + ((EFeuerstaette)message.Kessel)?.Objekt + ": ";
				}
				else
				if (message.SyncEbene == 2)
				{
					space = "    " + ((EFeuerstaette)message.Kessel)?.Objekt + ": ";
				}
				else
				if (message.SyncEbene == 3)
				{
					space = "      " + ((EFeuerstaette)message.Kessel)?.Objekt + ": ";
				}
				else
				if (message.SyncEbene == 4)
				{
					space = "        " + ((EEmission)message.Messung)?.Objekt + ": ";
				}
				else
				{
					space = "";
				}
				// Only a positive MessId prints in black. Zero and negative IDs print in red, but
				// only negative ones add the SOLRITO message and details lines.
				var item = new MyListBoxItem(message.MessId > 0 ? Color.Black : Color.Red, space + message.Message);
				lbMessages.Items.Add(item);
				if (message.MessId < 0)
				{
					if (!string.IsNullOrEmpty(message.SolritoMessage))
					{
						lbMessages.Items.Add(new MyListBoxItem(Color.Red, space + message.SolritoMessage));
					}
					if (!string.IsNullOrEmpty(message.SolritoDetails))
					{
						lbMessages.Items.Add(new MyListBoxItem(Color.Red, space + message.SolritoDetails));
					}
				}
				// Scrolls so that the newest lines are visible. With 10 visible rows and 25 items,
				// TopIndex becomes 16; Math.Max keeps it at 0 while the list is shorter than the
				// view.
				int visibleItems = lbMessages.ClientSize.Height / lbMessages.ItemHeight;
				lbMessages.TopIndex = Math.Max(lbMessages.Items.Count - visibleItems + 1, 0);
				lbMessages.Refresh();
			}
			else
			if (param != null)
			{
				var item = new MyListBoxItem(Color.Black, param.ToString());
				lbMessages.Items.Add(item);
				int visibleItems = lbMessages.ClientSize.Height / lbMessages.ItemHeight;
				lbMessages.TopIndex = Math.Max(lbMessages.Items.Count - visibleItems + 1, 0);
				lbMessages.Refresh();
			}
		}
		private void BtnLoadClick(object sender, EventArgs e)
		{
			LoadKessel();
		}

		private DataModuleSolrito.GisCheckStateType GetGisCheckState()
		{
			return rbGisNeu.Checked ? DataModuleSolrito.GisCheckStateType.Neu : rbGisNachholen.Checked ? DataModuleSolrito.GisCheckStateType.Nachholen : DataModuleSolrito.GisCheckStateType.Beide;
		}

		private void LoadKessel()
		{
			// A missing firm stops the load before Data is cleared, so the previous list stays
			// bound.
			if (string.IsNullOrEmpty(cbFirma.Text))
			{
				MessageBox.Show(this, Resources.FIRMA_WRONG, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Both grids are unbound before Data.Clear so they do not keep showing the lists
				// being replaced.
				gridKessel.DataSource = null;
				gridMessungen.DataSource = null;
				Data.Clear();
				Data.NurKessel = this.cbKessel.Checked;
				Data.NurMessungen = this.cbMessungen.Checked;
				Data.GisCheckState = GetGisCheckState();
				Data.Nur100 = this.cbMax100.Checked;
				Data.WithError = this.cbFehler.Checked;
				// The date range is copied only in measurement mode; otherwise the form leaves
				// VonDatum and BisDatum unchanged.
				if (cbMessungen.Checked)
				{
					Data.VonDatum = edVonDatum.Value.Date;
					Data.BisDatum = edBisDatum.Value.Date;
				}
				if (cbObjNr.Checked)
				{
					Data.VonObjekt = edVonObjekt.Text;
					Data.BisObjekt = edBisObjekt.Text;
				}
				else
				{
					Data.VonObjekt = null;
					Data.BisObjekt = null;
				}
				// Safe to parse because the combo items are the ToString of short values.
				Data.Firma = short.Parse(cbFirma.Text);
				gridKessel.DataSource = Data.KesselListe(GetGisCheckState());
				lbCount.Text = Data.Kessel.Count.ToString();
				lbMessages.DataBindings.Clear();
				if (Data.Kessel.Count > 0)
				{
					lbMessages.DataBindings.Add("Text", Data.Kessel, "Hdberrmess");
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Resources.ERR_LOADING);
			}
			Cursor.Current = Cursors.Default;
			return;
		}

		private void GridKesselSelectionChanged(object sender, EventArgs e)
		{
			if (gridKessel?.CurrentRow?.DataBoundItem is RecordKessel kessel)
			{
				tbSolritoMessage.Text = (kessel.Hdberrmess ?? kessel.Frei15);
				lbPos.Text = (gridKessel.CurrentRow.Index + 1).ToString();
				gridMessungen.DataSource = null;
				gridMessungen.DataSource = kessel.Messungen;
				// Only the first measurement's SOLRITO message is added to the boiler's message. Trim
				// removes the line break when either part is empty.
				if (kessel.Messungen.Any())
				{
					var mess = kessel.Messungen[0].Hdberrmess ?? kessel.Messungen[0].Frei15;
					tbSolritoMessage.Text = (tbSolritoMessage.Text + Environment.NewLine + mess).Trim();
				}
			}
		}

		private async void btnSyncSingle_Click(object sender, EventArgs e)
		{
			// On the changes page the same button writes back only the selected change.
			if (tabControl.SelectedTab == tbChanges)
			{
				await WriteBackChanges(true);
			}
			else
			{
				var gridRow = gridKessel?.CurrentRow;
				try
				{
					lbMessages.Text = "";
					Data.SyncMode = GetSyncModus();
					if (gridRow?.DataBoundItem is RecordKessel current)
					{
						await Data.SyncToSolrito(current);
					}
				}
				finally
				{
					gridKessel.Refresh();
					gridMessungen.Refresh();
				}
			}
			return;
		}

		private async void BtnSyncClick(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab == tbChanges)
			{
				await WriteBackChanges(false);
			}
			else
			{
				lbMessages.Text = "";
				Data.SyncMode = GetSyncModus();
				// The caption set by SwitchRunningState decides the action; the button stays
				// disabled after a stop request until the idle notification re-enables it.
				if (btnSync.Text.Equals("Abbruch"))
				{
					btnSync.Enabled = false;
					Data.StopSync();
				}
				else
				{
					// Not awaited: the handler returns at once, and progress arrives through
					// controller notifications.
					Data.SyncToSolritoAsync(GetGisCheckState());
				}
			}
		}

		private SolritoBase.SyncModus GetSyncModus()
		{
			var smode = SolritoBase.SyncModus.Both;
			// For Land 6 the Anlagendatenblatt/Prüfberichte radios replace the
			// Kessel/Messungen/Beides choice.
			if (Data.Land == 6)
			{
				smode = rbAnlagedaten.Checked ? SolritoBase.SyncModus.Kessel : SolritoBase.SyncModus.Messungen;
				return smode;
			}
			if (cbKessel.Checked)
			{
				smode = SolritoBase.SyncModus.Kessel;
			}
			else
			if (cbMessungen.Checked)
			{
				smode = SolritoBase.SyncModus.Messungen;
			}

			// Both is left when neither radio is checked, which is the Beides case.
			return smode;
		}

		private void LbMessagesDrawItem(object sender, DrawItemEventArgs e)
		{
			// The index is negative when the list has no items to draw.
			if (e.Index < 0) { return; }
			if (lbMessages.Items[e.Index] is MyListBoxItem it)
			{
				e.DrawBackground();
				var g = e.Graphics;
				// Paints white over the default background, then the text in the item's own color;
				// items that are not MyListBoxItem are not drawn.
				var brush = new SolidBrush(Color.White);
				g.FillRectangle(brush, e.Bounds);
				g.DrawString(it.Message, e.Font, new SolidBrush(it.ItemColor), new PointF(e.Bounds.X, e.Bounds.Y));
				e.DrawFocusRectangle();
			}
		}

		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Runs for every grid before the color rules below.
			MHWinFormExtensions.ExtractDataPropertyName(sender, e);
			var grid = sender as DataGridView;
			if (grid == null) { return; }
			if (grid == gridChanges)
			{
				if (grid.Rows[e.RowIndex].DataBoundItem is ISolritoChanges item)
				{
					if (item.Error)
					{
						e.CellStyle.BackColor = Color.Red;
					}
					else
					if ((item.SolritoLastChange <= item.Hdbdatum))
					{
						e.CellStyle.BackColor = Color.GreenYellow;
					}
					else
					if (item.Hdbdatum == null && !item.AnlageGefunden)
					{
						// Reuses the checkbox color so the row matches the "Unbekannte Anlagen"
						// legend; yellow and cornflower blue likewise match the chNeu and
						// chChanges checkboxes.
						e.CellStyle.BackColor = cbUnbekannteAnlagen.BackColor;
					}
					else
					if (item.Hdbdatum == null)
					{
						e.CellStyle.BackColor = Color.Yellow;
					}
					else
					if (item.SolritoLastChange > item.Hdbdatum)
					{
						e.CellStyle.BackColor = Color.CornflowerBlue;
					}
				}
			}
			else
			{
				if (grid.Rows[e.RowIndex].DataBoundItem is ISolrito item)
				{
					// Cell colors set here override the row color from ShowCurrentRecord; statuses
					// with no case keep the row color.
					void SetBackcolor(string itemStatus)
					{
						switch (itemStatus)
						{
							case "2":
								e.CellStyle.BackColor = Color.Red;
								break;
							case "3":
								e.CellStyle.BackColor = Color.GreenYellow;
								break;
							case "5":
								e.CellStyle.BackColor = Color.Yellow;
								break;
							case "6":
								e.CellStyle.BackColor = Color.Yellow;
								break;
							case "7":
								e.CellStyle.BackColor = Color.Maroon;
								break;

						}
					}
					SetBackcolor(item.Hdbstatus);
				}
			}
		}

		private void cbKessel_Click(object sender, EventArgs e)
		{
			// Shared by the cbObjNr, cbMessungen and cbKessel clicks to show the object range and
			// date panels.
			paObjekt.Visible = cbObjNr.Checked;
			paDatum.Visible = cbMessungen.Checked;
		}

		private async void GetSolritoChanges()
		{
			var oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			btnChCancel.Visible = true;
			// Both cancel buttons are shown and hidden together; both call btnChCancel_Click.
			btnCancelLaden.Visible = btnChCancel.Visible;

			try
			{
				var gem = cbGemeinden.SelectedItem as EGemeinde;
				// Non-positive or missing numbers become null, meaning no filter; the empty first
				// combo entry gives null this way.
				string? gemnr = (gem?.Nr ?? 0) > 0 ? gem.Nr.ToString() : null;
				var st = cbStrassen.SelectedItem as EAdresse;
				string? plz = string.IsNullOrWhiteSpace(tbPlz.Text) ? null : tbPlz.Text;
				string? sknr = (st?.Strassenkennziffer ?? 0) > 0 ? st.Strassenkennziffer.ToString() : null;
				await Data.GetChangesAsync(rbNoGis.Checked, dtChanges.Value,
					cbUnbekannteAnlagen.Checked, edBlock.Value - 1, gemnr, plz, sknr);
				RefreshChanges(false);
			}
			finally
			{
				btnChCancel.Visible = false;
				Cursor.Current = oldCursor;
				btnCancelLaden.Visible = btnChCancel.Visible;
			}
		}

		private void RefreshChangesClick(object sender, EventArgs e)
		{
			RefreshChanges(false);
		}

		private void RefreshChanges(bool loading)
		{
			gridChanges.DataSource = null;
			// While loading, unknown plants are always included regardless of the checkbox.
			var data = Data.GetChangeList(chNeu.Checked, chChanges.Checked, chAktuell.Checked, loading || cbUnbekannteAnlagen.Checked);
			gridChanges.DataSource = data;
			// A null list leaves the count label empty.
			lbCount.Text = data?.Count.ToString();
		}

		async Task WriteBackChanges(bool single)
		{
			var oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			btnChCancel.Visible = true;
			btnCancelLaden.Visible = btnChCancel.Visible;

			try
			{
				if (single)
				{
					if (gridChanges?.CurrentRow?.DataBoundItem is SolritoChanges item)
					{
						// In Kein-GIS mode the selected change is synced through its Feuerstaette
						// instead of the write-back path.
						if (rbNoGis.Checked)
						{
							await Data.SyncToSolrito(item.Feuerstaette);
						}
						else
						{
							await Data.WriteBackSingle(item);
						}
					}
				}
				else
				{
					if (rbNoGis.Checked)
					{
						// Not awaited, so RefreshChanges and the finally block run right after the
						// GIS check starts.
						Data.GisCheckAllAsync();
					}
					else
					{
						await Data.WriteBack(chNeu.Checked, chChanges.Checked);
					}
				}
				RefreshChanges(false);
			}
			finally
			{
				btnChCancel.Visible = false;
				Cursor.Current = oldCursor;
				btnCancelLaden.Visible = btnChCancel.Visible;
			}
		}

		private void gridChanges_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Re-applies the Ok and Error colors on every paint; other rows keep the style set
			// earlier, for example by ShowCurrentChange.
			var item = gridChanges.Rows[e.RowIndex].DataBoundItem as SolritoChanges;
			if (item != null)
			{
				if (item.Ok)
				{
					gridChanges.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Chartreuse;
				}
				else
				if (item.Error)
				{
					gridChanges.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
				}
			}

		}

		private void gridChanges_SelectionChanged(object sender, EventArgs e)
		{
			if (gridChanges.CurrentRow?.DataBoundItem is SolritoChanges item)
			{
				tbSolritoMessage.Text = item.ErrorMess;
				lbPos.Text = (gridChanges.CurrentRow.Index + 1).ToString();
			}
			btnEntf.Visible = gridChanges.SelectedRows.Count > 0;
		}

		private void btnChCancel_Click(object sender, EventArgs e)
		{
			Data.StopSync();
		}

		private void rbAbDatum_Click(object sender, EventArgs e)
		{
			// Switching between change mode and Kein-GIS mode clears the loaded data; with
			// dtChanges visible this happens whenever Kein GIS is selected.
			if (dtChanges.Visible && rbNoGis.Checked)
			{
				Data.Clear();
			}
			else
			if (!dtChanges.Visible && !rbNoGis.Checked)
			{
				Data.Clear();
			}
			// Kein GIS shows the already matching plants too; change mode hides them.
			chAktuell.Checked = rbNoGis.Checked;
			// Address filters apply only to the change list, and never for Land 3.
			paChangesAdr.Visible = rbAllChanges.Checked && Data.Land != 3;
			RefreshChanges(false);
		}

		private void FormSolritoSync_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Data is null when the ViewModel is not a DataModuleSolrito; the null check skips
			// disposal then.
			Data?.Dispose();
		}

		private void MENVersion_Click(object sender, EventArgs e)
		{
			// Ctrl+Shift+click cycles through the modes Debug, SOLRITOReadOnly, ReadOnly and normal.
			// The caption holds the current mode, so the next step depends on that text.
			if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
			{
				if (menVersion.Text.Equals("Debug"))
				{
					menVersion.Text = "SOLRITOReadOnly" ;
					Data.SetDebug(SolritoBase.DebugModeType.SolritoReadOnly);
				}
				else
				if (menVersion.Text.Equals("SOLRITOReadOnly"))
				{
					menVersion.Text = "ReadOnly";
					Data.SetDebug(SolritoBase.DebugModeType.ReadOnly);
				}
				else
				if(menVersion.Text.Equals("ReadOnly"))
				{
					// Leaving ReadOnly writes a fixed caption, not the assembly version the
					// constructor set.
					menVersion.Text = "4.2.2";
					Data.SetDebug(SolritoBase.DebugModeType.Normal);
				}
				else
				{
					menVersion.Text = "Debug";
					Data.SetDebug(SolritoBase.DebugModeType.Debug);
				}
			}
		}

		private string GetLandChm()
		{
			// Land values without a case fall back to the general help file.
			var helpFile = Data.Land switch
			{
				6 => "SolritoSyncBgld.chm",
				1 => "SolritoSyncNoe.chm",
				7 => "SolritoSyncStmk.chm",
				_ => "SolritoSync.chm",
			};
			return helpFile;
		}
		protected override Point GetFormLocation()
		{
			return Settings.Default.MainLocation;
		}
		protected override Size GetFormSize()
		{
			return Settings.Default.MainSize;
		}
		protected override void SaveFormLocation()
		{
			Settings.Default.MainLocation = Location;
			// While maximized or minimized, the normal-state size is stored so that the next start
			// opens at a usable size.
			Settings.Default.MainSize = (WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size);
			Settings.Default.Save();
		}
		protected override void OnHelpButtonClicked(CancelEventArgs e)
		{
			// Cancelled so the default context-help mode does not start; the help file opens
			// instead.
			e.Cancel = true;
			ShowHelp();

		}

		private void ShowHelp()
		{
			// The help file is expected in a HELP folder below the application path.
			string sPath = Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP", GetLandChm());
			Help.ShowHelp(this, sPath, HelpNavigator.TableOfContents);
		}

		private void btnEntf_Click(object sender, EventArgs e)
		{
			// Each selected change is removed from the data module, then the grid is rebuilt once.
			foreach (DataGridViewRow r in gridChanges.SelectedRows)
			{
				var change = r.DataBoundItem as SolritoChanges;
				if (change != null)
				{
					Data.RemoveItem(change);
				}
			}
			RefreshChanges(false);
		}

		private void tabControl_Selected(object sender, TabControlEventArgs e)
		{
			tbSolritoMessage.Text = "";
			if (e.TabPage == tbChanges)
			{
				// Entering the changes page switches the sync mode; on the sync page, GetSyncModus
				// sets it again before each sync.
				Data.SyncMode = SolritoBase.SyncModus.Changes;
			}
			if (e.TabPage != tbChanges)
			{
				btnEntf.Visible = false;
			}
		}

		private void menHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void menChanges_Click(object sender, EventArgs e)
		{
			tabControl.SelectedTab = tbChanges;
		}

		private void menSync_Click(object sender, EventArgs e)
		{
			tabControl.SelectedTab = tbSync;
		}

		private void cbFirma_SelectedValueChanged(object sender, EventArgs e)
		{
			// Also runs when LoadFirmen selects the first firm, so each firm change reloads the
			// boiler list.
			Data.Firma = short.Parse(cbFirma.Text);
			BtnLoadClick(sender, e);
		}

		private void menLand_Click(object sender, EventArgs e)
		{
			if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
			{
				// Only toggles the flag; the menu caption is rewritten by SetLandVisibilities when
				// a ChangeLand notification arrives.
				Data.Spielwiese = !Data.Spielwiese;
			}
		}

		private void btnLoadChanges_Click(object sender, EventArgs e)
		{
			GetSolritoChanges();
		}

		private void cbFirmaChanges_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Mirrors the firm by index; a changed index reloads the boilers through
			// cbFirma_SelectedValueChanged.
			cbFirma.SelectedIndex = cbFirmaChanges.SelectedIndex;
		}
	}

}
