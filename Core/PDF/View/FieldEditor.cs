/*
 * Shows a template field's three scripts in text boxes and writes the edited text back; SetField
 * converts line breaks to CRLF for display, while GetField copies the box text back unchanged.
 */
using System.Windows.Forms;
using PDF.Parser.Interfaces;

namespace PDF.View
{
    public partial class FieldEditor : UserControl
    {
        public FieldEditor()
        {
            InitializeComponent();
        }

        public void SetField(TemplateField? templateField)
        {
            tbScript.Text = FormatText(templateField?.Script);
            tbRetourscript.Text = FormatText(templateField?.WritebackScript);
            tbEventscript.Text = FormatText(templateField?.DocScript);
        }

        public void GetField(TemplateField templateField)
        {
            templateField.Script = tbScript.Text;
            templateField.WritebackScript = tbRetourscript.Text;
            templateField.DocScript = tbEventscript.Text;
        }

        /// <summary>
        /// Collapses repeated bare LFs, then turns every break into CRLF, so "a\n\nb" becomes
        /// "a\r\nb"; null or empty input is returned as is.
        /// </summary>
        private string FormatText(string input)
        {
            if (string.IsNullOrEmpty(input)) return input;

            while (input.Contains("\n\n")) input = input.Replace("\n\n", "\n");

            return input.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
