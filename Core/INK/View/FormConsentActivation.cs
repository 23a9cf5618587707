/*
 * Builds the one-time consent dialog for a firm: a scrolling top-down panel holds the information
 * label, two links that open the terms and privacy pages, and seven check boxes in a fixed order.
 * Each box change rebuilds a ConsentActivationResult and enables the OK button only while its
 * AllMandatoryGranted is true, and clicking OK stores a freshly built result.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using INK.Engine;

namespace INK.View
{
	/// <summary>
	/// One-time activation of the collection connector for a firm: the information text, the links to
	/// terms and privacy statement and the consent boxes. OK needs every mandatory box; Result holds
	/// the choices.
	/// </summary>
	public class FormConsentActivation : Form
	{
		private readonly CheckBox[] boxes;

		public ConsentActivationResult Result { get; private set; }

		public FormConsentActivation(string firmaText)
		{
			Text = "ICO-Connector aktivieren – " + firmaText;
			var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8) };
			flow.Controls.Add(new Label { Text = ConsentDefinitions.ActivationInfoText, Width = 600, Height = 130 });
			flow.Controls.Add(Link("Allgemeine Geschäftsbedingungen", ConsentDefinitions.UrlAgb));
			flow.Controls.Add(Link("Datenschutzerklärung", ConsentDefinitions.UrlDatenschutz));
			// Build reads these boxes by index, so this order must match it: box 0 is the transfer
			// consent and box 6 the marketing opt-in. Reordering one list without the other maps
			// ticks to the wrong consent.
			boxes = new[] { ConsentTexts.TransferConsent, ConsentTexts.DebtorAuth, ConsentTexts.GeneralWarranty, ConsentTexts.AgbAccept,
				ConsentTexts.DseAcknowledge, ConsentTexts.EnrichmentNotice, ConsentTexts.MarketingOptIn }
				.Select(t => new CheckBox { Text = t, Width = 600, Height = 44 }).ToArray();
			flow.Controls.AddRange(boxes);
			Controls.Add(flow);
			Button ok = WarrantyDialogs.AddButtons(this);
			ok.Text = "Aktivieren";
			ok.Enabled = false;
			foreach (var cb in boxes)
				cb.CheckedChanged += (s, e) => ok.Enabled = Build().AllMandatoryGranted;
			// Only this click assigns Result, so it stays null when the dialog is cancelled.
			ok.Click += (s, e) => Result = Build();
			ClientSize = new System.Drawing.Size(640, 600);
		}

		private ConsentActivationResult Build() => new()
		{
			TransferConsent = boxes[0].Checked,
			DebtorAuth = boxes[1].Checked,
			GeneralWarranty = boxes[2].Checked,
			AgbAccept = boxes[3].Checked,
			DseAcknowledge = boxes[4].Checked,
			EnrichmentNotice = boxes[5].Checked,
			MarketingOptIn = boxes[6].Checked,
		};

		private static LinkLabel Link(string text, string url)
		{
			var link = new LinkLabel { Text = text, AutoSize = true };
			link.LinkClicked += (s, e) => Process.Start(url);
			return link;
		}
	}
}
