using System;
using System.Windows.Forms;
using INK.Engine;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace INK.View
{
	/// <summary>
	/// Case warranty before a single invoice is handed over: the user confirms that the claim is due,
	/// undisputed and in default, and since when the debtor is in default (proposed: the due date).
	/// </summary>
	public class FormCaseWarranty : Form
	{
		private readonly CheckBox cbWarranty;
		private readonly DateTimePicker edVerzug;
		private readonly Button btnOk;

		public DateTime? VerzugSeit => edVerzug.Checked ? edVerzug.Value.Date : (DateTime?)null;

		public FormCaseWarranty(RecordRechnung rechnung, DataModuleInk data)
		{
			Text = "Zusicherung zur Forderung";
			var info = new Label { Dock = DockStyle.Top, Height = 70, Padding = new Padding(8),
				Text = $"Rechnung {rechnung.Renr}  vom {rechnung.Datum:d}\r\nKunde {rechnung.Kunde}  {rechnung.KundeTitelname}\r\nBetrag {rechnung.Rechnungsbetrag:N2}  fällig {rechnung.Faellig:d}" };
			var hint = new Label { Dock = DockStyle.Top, Height = 64, Padding = new Padding(8), Text = ConsentDefinitions.WarrantyInfoText };
			var pnl = new Panel { Dock = DockStyle.Top, Height = 40 };
			pnl.Controls.Add(new Label { Text = "Verzug seit:", Left = 8, Top = 10, Width = 90 });
			edVerzug = new DateTimePicker { Left = 100, Top = 6, Width = 130, Format = DateTimePickerFormat.Short, ShowCheckBox = true };
			DateTime? vorschlag = data.GetDefaultVerzugSeit(rechnung);
			edVerzug.Checked = vorschlag.HasValue;
			if (vorschlag.HasValue)
				edVerzug.Value = vorschlag.Value;
			pnl.Controls.Add(edVerzug);
			cbWarranty = new CheckBox { Dock = DockStyle.Top, Height = 60, Padding = new Padding(8), Text = ConsentTexts.CaseWarranty };
			Controls.Add(cbWarranty);
			Controls.Add(pnl);
			Controls.Add(hint);
			Controls.Add(info);
			btnOk = WarrantyDialogs.AddButtons(this);
			btnOk.Enabled = false;
			cbWarranty.CheckedChanged += (s, e) => btnOk.Enabled = cbWarranty.Checked;
			ClientSize = new System.Drawing.Size(520, 300);
		}
	}

	internal static class WarrantyDialogs
	{
		/// <summary>Fixed dialog frame with OK/Abbrechen at the bottom (added last, so it docks below the others); returns the OK button.</summary>
		public static Button AddButtons(Form form)
		{
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = form.MaximizeBox = false;
			var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
			var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Width = 100 };
			var ok = new Button { Text = "Übergeben", DialogResult = DialogResult.OK, Width = 100 };
			bar.Controls.Add(cancel);
			bar.Controls.Add(ok);
			form.Controls.Add(bar);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			return ok;
		}
	}
}
