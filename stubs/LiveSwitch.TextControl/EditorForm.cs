// Stands in for LiveSwitch.TextControl.EditorForm (a rich HTML editor window): a plain text editor for the file
// it is given. It shows the file's text (empty when the file does not exist yet) and writes it back on "Speichern",
// in Latin-1 like the mail-text templates that MAIL's BodyLoader reads.
using System.IO;
using System.Text;

namespace LiveSwitch.TextControl
{
    public class EditorForm : Form
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly string fileName;
        private readonly TextBox text = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, AcceptsReturn = true, AcceptsTab = true, WordWrap = false, Name = "text" };

        public EditorForm(string fileName)
        {
            this.fileName = fileName;
            Text = "Editor - " + Path.GetFileName(fileName);
            ClientSize = new Size(640, 480);
            var save = new Button { Text = "Speichern", Dock = DockStyle.Bottom, Name = "save" };
            save.Click += (s, e) => { Save(); DialogResult = DialogResult.OK; Close(); };
            Controls.Add(text);
            Controls.Add(save);
            if (File.Exists(fileName))
                text.Text = File.ReadAllText(fileName, Latin1);
        }

        /// <summary>The text being edited.</summary>
        public string EditText { get => text.Text; set => text.Text = value; }

        public void Save() => File.WriteAllText(fileName, text.Text, Latin1);
    }
}
