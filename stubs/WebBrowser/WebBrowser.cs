// Stands in for System.Windows.Forms.WebBrowser in MAIL's views (FormPreview, FormTexte: the name resolves here
// first, being in their namespace). On .NET the real browser is shown; under Mono, which has no browser engine
// (its WebBrowser needs Gecko and throws on Url = null), a plain read-only text view: the file name and, for text
// and HTML files, their text (Latin-1, as the mail-text templates are written).
using System.IO;
using System.Text;

namespace MAIL.View
{
    public class WebBrowser : Control
    {
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;
        private readonly System.Windows.Forms.WebBrowser browser;
        private readonly TextBox text;
        private Uri url;

        public WebBrowser()
        {
            if (OnMono)
                Controls.Add(text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Name = "text" });
            else
                Controls.Add(browser = new System.Windows.Forms.WebBrowser { Dock = DockStyle.Fill });
        }

        public Uri Url
        {
            get => browser != null ? browser.Url : url;
            set
            {
                if (browser != null)
                {
                    browser.Url = value;
                    return;
                }
                url = value;
                var file = value != null && value.IsFile ? value.LocalPath : null;
                text.Text = file == null ? "" : File.Exists(file) && Path.GetExtension(file).ToLower() != ".pdf"
                    ? file + Environment.NewLine + Environment.NewLine + File.ReadAllText(file, Encoding.GetEncoding(28591))
                    : file;
            }
        }

        public void Navigate(Uri uri) => Url = uri;

        public string DocumentText
        {
            get => browser != null ? browser.DocumentText : text.Text;
            set
            {
                if (browser != null)
                    browser.DocumentText = value;
                else
                    text.Text = value;
            }
        }
    }
}
