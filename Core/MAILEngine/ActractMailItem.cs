using System.Linq;

namespace MAILEngine
{
    public abstract class ActractMailItem
    {
        private readonly IGrouping<string, PdfInfo> pdfGroup;
        private readonly string sendedPath;

        protected ActractMailItem(string sendedPath, IGrouping<string, PdfInfo> pdfGroup)
        {
            this.pdfGroup = pdfGroup;
            this.sendedPath = sendedPath;
        }

        protected bool MoveToSended()
        {
            // wenn kein Sendepfad angegeben ist, die Datei nicht verschieben. 
            // Das dient zum Testen bzw. zum wiederholten versenden.

            if (string.IsNullOrEmpty(sendedPath)) return true;

            // Starts true so that an empty group counts as success.
            bool allOk = true;

            foreach (PdfInfo fi in pdfGroup)
            {
                // A failed move does not stop the loop, so every file is tried, and one failure
                // makes the whole result false.
                if (!fi.MoveToSended(sendedPath)) allOk = false;
            }

            return allOk;
        }
        
        
    }
}
