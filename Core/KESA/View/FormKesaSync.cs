/*
 * The form takes the KESA module as view model 0 and listens to the controller's notifications.
 * Choosing a table reloads the grid. Notice 10001 refreshes the grid, 40002 adds a message line in
 * black or red (red when negative), and 40003/40004 disable and then re-enable the sync button and
 * the table choice while a run is in progress.
 */
using System.Data;
using KESA.Engine;
using LorleVel;

namespace KESA.View;

/// <summary>
/// Main window of SyncKesa: shows one catalogue table at a time, runs the sync and lists its
/// progress and errors (red).
/// </summary>
public class FormKesaSync : Form
{
	private readonly ControllerBase ctrl;
	private readonly DataModuleKesa data;
	private ComboBox cbTabelle;
	private Label lbInfo;
	private DataGridView grid;
	private ListBox lbMessages;
	private Button btnSync;
	private Button btnClose;

	public FormKesaSync(ControllerBase controller)
	{
		InitializeComponent();
		ctrl = controller;
		data = ctrl.GetViewModel(0) as DataModuleKesa;
		ctrl.OnNotifyChange += ControllerOnNotifyChange;
		foreach (var table in data.Tabellen)
			cbTabelle.Items.Add(table.Tablename.ToUpper());
		// Setting the index raises SelectedIndexChanged, which loads the first table, so the combo
		// box has to be filled first.
		cbTabelle.SelectedIndex = 0;
	}

	private void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
	{
		// Synchronisieren runs on the UI thread from the button click, so DoEvents lets the window
		// repaint between notices.
		Application.DoEvents();
		if (e.ChangeId == 10001 && e.Parameter == data)
			RefreshView();
		else if (Math.Abs(e.ChangeId) == 40002)
		{
			lbMessages.Items.Add(new MyListBoxItem(e.ChangeId > 0 ? Color.Black : Color.Red, e.Parameter?.ToString()));
			// Scrolls so the newest line stays in view: with 20 items and 8 visible rows, TopIndex
			// becomes 13.
			lbMessages.TopIndex = Math.Max(lbMessages.Items.Count - lbMessages.ClientSize.Height / lbMessages.ItemHeight + 1, 0);
			lbMessages.Refresh();
		}
		else if (e.ChangeId == 40003 || e.ChangeId == 40004)
			btnSync.Enabled = cbTabelle.Enabled = e.ChangeId == 40004;
	}

	private void RefreshView()
	{
		var table = data.Tabellen[cbTabelle.SelectedIndex];
		var dt = new DataTable();
		var spalten = DataModuleKesa.GetSpalten(table);
		foreach (var s in spalten)
			dt.Columns.Add(s);
		foreach (var rec in data.Lade(table).OrderBy(p => p.Id))
			dt.Rows.Add(spalten.Select(s => rec.Werte.TryGetValue(s, out var v) ? v : null).ToArray());
		grid.DataSource = dt;
		lbInfo.Text = $"{dt.Rows.Count} Einträge   Katalog: {data.KatalogPfad}   Letzter Abgleich: {data.LetzterAbgleich ?? "-"}";
	}

	private void LbMessagesDrawItem(object sender, DrawItemEventArgs e)
	{
		// An index of -1 occurs when the list has no items, and nothing is drawn then.
		if (e.Index < 0 || lbMessages.Items[e.Index] is not MyListBoxItem item)
			return;
		e.DrawBackground();
		using var brush = new SolidBrush(item.ItemColor);
		e.Graphics.DrawString(item.Message, e.Font, brush, e.Bounds.X, e.Bounds.Y);
	}

	private void InitializeComponent()
	{
		cbTabelle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(60, 8), Width = 220 };
		cbTabelle.SelectedIndexChanged += (s, e) => RefreshView();
		lbInfo = new Label { Location = new Point(290, 11), AutoSize = true };
		var top = new Panel { Dock = DockStyle.Top, Height = 36 };
		top.Controls.AddRange([new Label { Text = "Tabelle:", Location = new Point(8, 11), AutoSize = true }, cbTabelle, lbInfo]);
		grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
		lbMessages = new ListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed };
		lbMessages.DrawItem += LbMessagesDrawItem;
		btnSync = new Button { Text = "Katalog abgleichen", Dock = DockStyle.Top, Height = 30 };
		btnSync.Click += (s, e) => data.Synchronisieren();
		btnClose = new Button { Text = "Schließen", Dock = DockStyle.Bottom, Height = 30 };
		btnClose.Click += (s, e) => Close();
		var buttons = new Panel { Dock = DockStyle.Right, Width = 150, Padding = new Padding(6) };
		buttons.Controls.AddRange([btnSync, btnClose]);
		var bottom = new Panel { Dock = DockStyle.Bottom, Height = 140 };
		bottom.Controls.AddRange([lbMessages, buttons]);
		Controls.AddRange([grid, bottom, top]);
		ClientSize = new Size(900, 520);
		Text = "KESA-Katalog abgleichen";
		StartPosition = FormStartPosition.CenterScreen;
	}
}
