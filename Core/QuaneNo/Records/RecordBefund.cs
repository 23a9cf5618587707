/*
 * Extends EBefund so a record can find the file that belongs to it and remember whether that file
 * exists. File first uses its cached value, then an external object keyed by "BlobFileName:" plus
 * Dateiname, then a path under DataDir, and falls back to a placeholder. SetDateiname clears both
 * caches, so the next read of File or DateiVorhanden resolves them again. AfterLoadedProperties
 * supplies DataDir after a row is loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordBefund:EBefund
    {
        private FileInfo file;
        /// <summary>
        /// Null means the existence check has not run yet; DateiVorhanden fills it on first read
        /// and SetDateiname resets it.
        /// </summary>
        private bool? dateiVorhanden;
        private string extension;
        public double Version { get; set; } = 1;

        public RecordBefund() : base()
        {
            Datum = DateTime.Now;
            IsVorlage = false;

        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not set Datum.
        /// </summary>
        public RecordBefund(string dataDirectory)
        {
            DataDir = dataDirectory;
        }
       
        

        public bool PossibleModified { get; set; }

        public string DataDir { get; set; }
        public bool IsVorlage { get; set; }

        public bool IsFoto
        {
            get { return "FOTO".Equals(Art); }

        }
        public List<IPreview> Previews { get; set; }
        public bool IsPending { get; set; }

        public FileInfo File
        {
            get
            {
                if (file != null) return file;
                file = GetExternalObject("BlobFileName:" + Dateiname) as FileInfo;
                if (file != null) return file;
                // Without DataDir no path can be built, so the placeholder is returned and the
                // file counts as missing.
                if (DataDir == null) return SetNullfile();
                if (string.IsNullOrEmpty(Dateiname))
                {
                    DirectoryInfo di = new DirectoryInfo(DataDir);
                    // With no stored name, the first file named after the Id with any extension is
                    // taken; for example, Id 42 matches 42.pdf.
                    FileInfo[] fi = di.GetFiles(Id + ".*");
                    file = (fi.Length > 0 ? fi[0] : SetNullfile());
                }
                else
                {
                    file = new FileInfo(Path.Combine(DataDir, Dateiname));
                }
                // Only the DataDir-based paths reach this line, so only they fill Extension,
                // lower-cased (.PDF becomes .pdf).
                if (file != null) extension = file.Extension.ToLower();

                return file ?? (file = SetNullfile());



            }


        }

        /// <summary>
        /// The placeholder path is a fixed text, and the existence flag is set to false directly,
        /// so no disk check is made for it.
        /// </summary>
        private FileInfo SetNullfile()
        {
            file = new FileInfo("Kein Dateiname vorhanden");
            dateiVorhanden = false;
            return file;
        }

        public bool DateiVorhanden => (dateiVorhanden ??= (File != null && File.Exists));



        public string Extension
        {
            get { return extension; }
        }

        public DateTime? LastAccess { get; set; }

        public void SetDateiname(string datei)
        {
            if (!string.IsNullOrEmpty(datei))
            {
                if (!datei.Equals(Dateiname))
                {
                    // Only the file name part is kept, and any directory part replaces DataDir:
                    // C:\data\a.pdf gives Dateiname a.pdf and DataDir C:\data.
                    Dateiname = Path.GetFileName(datei);
                    file = null;
                    dateiVorhanden = null;
                    var ph = Path.GetDirectoryName(datei);
                    if (!string.IsNullOrEmpty(ph)) DataDir = ph;
                }
            }
            else
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(DataDir);
                    // Without a name, the method looks for Id_Name.* in DataDir; an exception such
                    // as a null or missing directory is swallowed.
                    FileInfo[] fil = di.GetFiles(Id + "_" + Name + ".*");
                    if (fil.Any())
                    {
                        Dateiname = fil[0].Name;

                        file = new FileInfo(Path.Combine(DataDir, Dateiname));
                        dateiVorhanden = true;
                    }
                    else SetNullfile();
                }
                catch (Exception ) { }
            }
        }

        protected override void AfterLoadedProperties(IDataReader reader)
        {
            base.AfterLoadedProperties(reader);
            DataDir =  ((GetExternalObject("DataDir")))?.ToString();



        }
    }


}
