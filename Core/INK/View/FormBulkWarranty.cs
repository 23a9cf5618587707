using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using INK.Engine;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace INK.View
{
	/// <summary>
	/// Bulk warranty before all loaded invoices are handed over: the invoices are listed with the date
	/// since when each is in default (proposed: its due date); the user ticks the invoices he vouches
	/// for and confirms the warranty text. Result holds the ticked invoices with their default date.
	/// </summary>
	public class FormBulkWarranty : Form
	{
		private readonly DataGridView grid;
		private readonly List<RecordRechnung> rechnungen;

		public (RecordRechnung, DateTime?)[] Result { get; private set; } = [];

		public FormBulkWarranty(IEnumerable<RecordRechnung> liste, DataModuleInk data)
		{
			Text = "Zusicherung für alle Forderungen";
			rechnungen = liste.ToList();
			grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
			grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Übergeben", FillWeight = 40 });
			grid.Columns.Add("renr", "Rechnung");
			grid.Columns.Add("kunde", "Kunde");
			grid.Columns.Add("betrag", "Betrag");
			grid.Columns.Add("verzug", "Verzug seit");
			for (int i = 1; i < 4; i++)
				grid.Columns[i].ReadOnly = true;
			foreach (var r in rechnungen)
				grid.Rows.Add(true, r.Renr, (r.Kunde + " " + r.KundeTitelname).Trim(), r.Rechnungsbetrag?.ToString("N2"), data.GetDefaultVerzugSeit(r)?.ToString("d"));
			var cbWarranty = new CheckBox { Dock = DockStyle.Bottom, Height = 60, Padding = new Padding(8), Text = ConsentTexts.BulkWarranty };
			var hint = new Label { Dock = DockStyle.Top, Height = 50, Padding = new Padding(8), Text = ConsentDefinitions.WarrantyInfoText };
			Controls.Add(grid);
			Controls.Add(cbWarranty);
			Controls.Add(hint);
			Button ok = WarrantyDialogs.AddButtons(this);
			ok.Enabled = false;
			cbWarranty.CheckedChanged += (s, e) => ok.Enabled = cbWarranty.Checked;
			ok.Click += (s, e) => Result = BuildResult();
			ClientSize = new System.Drawing.Size(700, 450);
		}

		private (RecordRechnung, DateTime?)[] BuildResult()
		{
			grid.EndEdit();
			var result = new List<(RecordRechnung, DateTime?)>();
			for (int i = 0; i < rechnungen.Count; i++)
			{
				DataGridViewRow row = grid.Rows[i];
				if (!Equals(row.Cells[0].Value, true))
					continue;
				DateTime? since = DateTime.TryParse(row.Cells[4].Value?.ToString(), out DateTime d) ? d : null;
				result.Add((rechnungen[i], since));
			}
			return result.ToArray();
		}
	}
}
