/*
 * Asks the user, through WinForms dialogs, where to write a dated interface file or a CSV file,
 * and returns the chosen path as a FileInfo, or null when the user cancels. Neither method creates
 * or opens the file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WINExtensions
{
    public static class SolritoFileHelper
    {
        /// <summary>
        /// Shown when the target file already exists; answering Yes returns that path anyway.
        /// </summary>
        private const string IT_MIS_EXISTS = "In diesem Verzeichnis existiert bereits eine aktuelle Datei! Möchten Sie diese Datei überschreiben? (Achtung: eventuell bereits in der Datei vorhandene Messungen werden überschrieben!)";

        public static FileInfo GetMISFile(string kehrgebiet)
        {
            // Repeats until the user picks a folder where the file is new or agrees to reuse the
            // existing file; cancelling the folder dialog leaves the loop and returns null.
            while (true)
            {
                var fd = new FolderBrowserDialog();
                fd.RootFolder = Environment.SpecialFolder.MyComputer;
                fd.Description = "Verzeichnis für Schnittstellendatei";
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // The name joins kehrgebiet, today's date as ddMMyyyy and a fixed suffix, so
                    // kehrgebiet "A1" gives A1_<ddMMyyyy>_mis.dat in the chosen folder.
                    var fi = new FileInfo(Path.Combine(fd.SelectedPath, kehrgebiet + "_" + DateTime.Today.ToString("ddMMyyyy") + "_mis.dat"));
                    if (!fi.Exists)
                    {
                        return fi;
                    }
                    else if (MessageBox.Show(IT_MIS_EXISTS, "Datei schon vorhanden", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return fi;
                    }
                }
                else
                {
                    break;
                }
            }
            return null;
        }

        public static FileInfo GetFileName(string title)
        {
            //Erstelle ein Objekt von SaveFiledialog
            var sfd = new SaveFileDialog();

            //Festlegen des Dialogfenstertitels
            sfd.Title = title;

            //Filter spezifiert daß nur csv-Dateien gelistet sind.
            //Die unterste kann man erweitern und Filtern das beliebig viele Erweiterungen gelistet werden
            sfd.Filter = "csv-Dateien|*.csv";
            sfd.DefaultExt = "*.csv";
            // When the typed name has no extension, the dialog appends one before FileName is
            // read.
            sfd.AddExtension = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                return new FileInfo(sfd.FileName);
            }
            return null;
        }
    }
}
