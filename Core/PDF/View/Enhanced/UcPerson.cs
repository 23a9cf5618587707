/*
 * Shows the person of a person editor's view model in a two-column grid of labels and input fields
 * and writes the input back into that person. Initialize must run first: it looks up the view
 * model by view id, fills the salutation, title and postcode lists, and loads the stored values.
 * Leaving the postcode or place field refills the lists of places and streets from the view model.
 * StoreFields copies every field back and creates any missing person, place or address part.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LorleVel;
using PDF.ViewModel.ViewModels;
using QuaneNo.Base;

namespace PDF.View.Enhanced
{
    /// <summary>
    /// Name, address and contact fields of the person of a person editor (address book, party,
    /// contact). Initialize fetches the view model of the window; StoreFields copies the input back.
    /// </summary>
    public class UcPerson : UserControl
    {
        /// <summary>
        /// Stays null until Initialize runs; FillOrte, FillStrassen and StoreFields do nothing
        /// while it is null.
        /// </summary>
        private VmPersonBase frmModel;
        /// <summary>
        /// DropDown style allows free text, so a value not in the list can still be typed;
        /// suggestions come only from the list items.
        /// </summary>
        private readonly ComboBox cbAnrede = Combo(), cbTitel = Combo(), cbStrasse = Combo(), cbPlz = Combo(), cbOrt = Combo();
        private readonly TextBox tbVorname = new(), tbName1 = new(), tbName2 = new(), tbName3 = new(), tbHnr = new(),
            tbHnrTxt = new(), tbTel1 = new(), tbTel2 = new(), tbFax = new(), tbEmail = new(), tbEmail2 = new();

        public UcPerson()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // The grid fills left to right, so each call adds one row with its label in the
            // 90-pixel column. The order of the calls is the order of the rows.
            void Row(string label, Control c)
            {
                c.Dock = DockStyle.Fill;
                layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                layout.Controls.Add(c);
            }
            Row("Anrede", cbAnrede);
            Row("Titel", cbTitel);
            Row("Vorname", tbVorname);
            Row("Name", tbName1);
            Row("Name 2", tbName2);
            Row("Name 3", tbName3);
            Row("PLZ", cbPlz);
            Row("Ort", cbOrt);
            Row("Straße", cbStrasse);
            Row("Hausnummer", tbHnr);
            Row("Zusatz", tbHnrTxt);
            Row("Telefon", tbTel1);
            Row("Telefon 2", tbTel2);
            Row("Fax", tbFax);
            Row("E-Mail", tbEmail);
            Row("E-Mail 2", tbEmail2);
            Controls.Add(layout);
            // Scales its fields itself, as UcPartei and UcAdressbuch do, so that it keeps the size its dialog's designer gives it.
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            // The places offered follow the postcode, the streets follow postcode and place.
            cbPlz.Leave += (s, e) => FillOrte();
            cbOrt.Leave += (s, e) => FillStrassen();
        }

        private static ComboBox Combo() => new() { DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };

        /// <summary>
        /// If the view model has no person, the lists and fields stay empty, and StoreFields later
        /// writes nothing.
        /// </summary>
        public void Initialize(ControllerBase controller, int viewId)
        {
            frmModel = controller.GetViewModel(viewId) as VmPersonBase;
            if (frmModel?.Person == null)
                return;
            cbAnrede.Items.AddRange(frmModel.Anreden.Select(e => (object)e.Wert).ToArray());
            cbTitel.Items.AddRange(frmModel.Titel.Select(e => (object)e.Wert).ToArray());
            cbPlz.Items.AddRange(frmModel.PlzList.Distinct().Cast<object>().ToArray());
            var p = frmModel.Person.SPerson;
            cbAnrede.Text = p?.Anrede;
            cbTitel.Text = p?.Titel;
            tbVorname.Text = p?.Vorname;
            tbName1.Text = p?.Name1;
            tbName2.Text = p?.Name2;
            tbName3.Text = p?.Name3;
            tbHnr.Text = p?.Hnr?.ToString();
            tbHnrTxt.Text = p?.Hnrtxt;
            tbTel1.Text = p?.Tel1;
            tbTel2.Text = p?.Tel2;
            tbFax.Text = p?.Fax;
            tbEmail.Text = p?.Email;
            tbEmail2.Text = p?.Email2;
            // The postcode is set before FillOrte, which reads it, and the place before
            // FillStrassen, which needs both. The stored place and street then replace any text
            // the refills kept or chose.
            cbPlz.Text = frmModel.Person.SOrt?.Plz;
            FillOrte();
            cbOrt.Text = frmModel.Person.SOrt?.Ort;
            FillStrassen();
            cbStrasse.Text = frmModel.Person.SAdresse?.Strasse;
        }

        internal void StoreFields()
        {
            var holder = frmModel?.Person;
            if (holder == null)
                return;
            // A missing person part is created here, so the input of a new entry is not lost.
            var p = holder.SPerson ??= new EPerson();
            p.Anrede = cbAnrede.Text;
            p.Titel = cbTitel.Text;
            p.Vorname = tbVorname.Text;
            p.Name1 = tbName1.Text;
            p.Name2 = tbName2.Text;
            p.Name3 = tbName3.Text;
            p.Hnr = tbHnr.Text.ToShortNull();
            p.Hnrtxt = tbHnrTxt.Text;
            p.Tel1 = tbTel1.Text;
            p.Tel2 = tbTel2.Text;
            p.Fax = tbFax.Text;
            p.Email = tbEmail.Text;
            p.Email2 = tbEmail2.Text;
            // Place and street are looked up or created by the store (DmStorePerson) when changed.
            var ort = holder.SOrt ??= new EOrt();
            ort.Plz = cbPlz.Text;
            ort.Ort = cbOrt.Text;
            (holder.SAdresse ??= new EAdresse()).Strasse = cbStrasse.Text;
        }

        private void FillOrte()
        {
            if (frmModel == null)
                return;
            var text = cbOrt.Text;
            cbOrt.Items.Clear();
            cbOrt.Items.AddRange(frmModel.OrteZurPlz(cbPlz.Text).Cast<object>().ToArray());
            // Keeps text already typed. An empty field takes the only place offered for the
            // postcode, e.g. a postcode with one place fills it in, while one with two places
            // leaves it empty.
            cbOrt.Text = string.IsNullOrEmpty(text) && cbOrt.Items.Count == 1 ? cbOrt.Items[0].ToString() : text;
        }

        private void FillStrassen()
        {
            // Without a postcode the street list is left unchanged rather than cleared.
            if (frmModel == null || string.IsNullOrEmpty(cbPlz.Text))
                return;
            var text = cbStrasse.Text;
            cbStrasse.Items.Clear();
            cbStrasse.Items.AddRange(frmModel.LoadStrassen(cbPlz.Text, cbOrt.Text).Select(a => (object)a.Strasse).ToArray());
            // The typed street is put back after the list is refilled.
            cbStrasse.Text = text;
        }
    }
}
