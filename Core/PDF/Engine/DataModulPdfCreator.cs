/*
 * Extends the PDF module for template editing and for storing filled PDFs. Editing methods open a
 * PDF in a fresh PdfParserCreator, derive .frm templates from it, or list its image fields and
 * field properties. SaveBefundBlob runs a staged pipeline: it moves the file into a TMP subfolder
 * and writes the form data back. It then stores the PDF bytes as a blob record and stamps the
 * matching Befund row. Finally it deletes the file or moves it into the error directory.
 */
using BraneRa;
using PDF.Engine.DMHelper;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using PDF.Parser.ParserControls;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine
{

    public class DataModulPdfCreator : DataModulPdf, IParserModulCreator
    {
        public DataModulPdfCreator(DbController ctrl)
            : base(ctrl)
        {
        }

        public List<IParserPage> GetPages()
        {
            return ((IConfigFilesHolder)DocParser.Doc).Tabs;
        }

        public string ExtraConfigFileName { get; set; }

        public IParser DocParser => Parser;

        protected override IParser CreateParser()
        {
            return new PdfParserCreator(Controller.DataProvider, VorlagenDir);
        }

        public void OpenConfigFileCreator(FileInfo fileInfo)
        {
            ClearParser();
            // If the file cannot be opened, the creator prepares it once and the open is retried;
            // the change is announced whichever way it went.
            if (!(DocParser.OpenParserDocument(fileInfo)))
            {
                (DocParser as PdfParserCreator)?.PrepareDocument(fileInfo.FullName);
                DocParser?.OpenParserDocument(fileInfo);
            }
            Controller.InvokeNotifyChange((int)MsgId.DataSourceChanged, 0);
        }

        public FileInfo GetFrmDataFromPdf(FileInfo pdfFileInfo)
        {
            // The check is case-sensitive: "Antrag.pdf" gives true and "Antrag.PDF" false. With
            // false, only the template name is written, without properties or fields.
            var withPdfData = pdfFileInfo.Name.EndsWith(".pdf");

            ClearParser();
            DocParser.OpenParserDocument(pdfFileInfo);
            // The template keeps the source name with a .frm extension, e.g. "Antrag.pdf" becomes
            // "Antrag.frm" in VorlagenDir. StreamWriter overwrites an existing file of that name.
            var frmData = new FormConfig()
            {
                Name = Path.ChangeExtension(pdfFileInfo.Name, ".frm"),
            };

            if (withPdfData)
            {
                frmData.Properties = GetProperties();
                frmData.CloneFields(DocParser.Doc);
            }

            var fileTarget = new FileInfo(Path.Combine(VorlagenDir, frmData.Name));
            var xs = new XmlSerializer(typeof(FormConfig));
            using (var textWriter = new StreamWriter(fileTarget.FullName))
            {
                xs.Serialize(textWriter, frmData);
            }
            Controller.InvokeNotifyChange((int)MsgId.DataSourceChanged, 0);
            return fileTarget;
        }

        public List<string> GetImageControlNames(string file)
        {
            var names = new List<string>();
            try
            {
                PdfDoc f = new PdfDoc(new FileInfo(file), VorlagenDir);
                foreach (PdfTab page in f.Document.PdfPages)
                {
                    // Matching ignores case and surrounding blanks, so " bild_Logo" counts, but
                    // the name is added as it stands.
                    foreach (IParserControl image in page.SubControls.Where(p => ((IParserField)p).Name.ToUpper().Trim().StartsWith("BILD_")))
                    {
                        names.Add(((IParserField)image).Name);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is logged as a warning, and the names found so far are returned.
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
            }

            return names;
        }

        public PropertyList GetPdfFieldProperties(string name)
        {
            return (Parser as PdfParserCreator).GetFieldProperties(name);
        }


        public override bool SaveBefundBlob(FileInfo fi, object progressHandler)
        {
            // Moves the file into destPath; returns true when the move succeeds, when a same-named
            // file is already there (that file is then replaced), or when the missing folder could
            // be created and the retried move succeeds.
            bool MoveThisFile(string destPath)
            {
                try
                {
                    fi.MoveTo(Path.Combine(destPath, fi.Name));
                    return true;
                }
                catch (System.Exception ex)
                {
                    if (File.Exists(Path.Combine(destPath, fi.Name)))
                    {
                        File.Delete(Path.Combine(destPath, fi.Name));
                        fi.MoveTo(Path.Combine(destPath, fi.Name));
                        return true;
                    }
                    if (!Directory.Exists(destPath))
                    {
                        Directory.CreateDirectory(destPath);
                        fi.MoveTo(Path.Combine(destPath, fi.Name));
                        return true;
                    }
                    SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
                }
                return false;
            }

            try
            {
                // MoveTo updates fi, so every later step, including the error-directory move, acts
                // on the file in the TMP subfolder of its original folder.
                if (!MoveThisFile(Path.Combine(fi.DirectoryName, "TMP")))
                    return false;

                // Calls the file-based WriteBackPdf of DataModulPdf; on failure the file is parked
                // in ErrDir.
                if (!WriteBackPdf(fi, progressHandler))
                {
                    MoveThisFile(ErrDir);
                    return false;
                }

                string objekt = null;
                {
                    // Only the first value of /OBJEKT and /VORLAGE is used. A missing property or
                    // an empty list leaves the value null.
                    var objektProperty = Parser.Doc?.GetSplittedStringProperty("/OBJEKT");
                    try
                    {
                        if (objektProperty != null)
                            objekt = objektProperty[0];
                    }
                    catch { }
                }

                var vorlageProperty = Parser.Doc?.GetSplittedStringProperty("/VORLAGE");
                string formular = null;
                try { if (vorlageProperty != null) formular = vorlageProperty[0]; } catch { }
                var data = fi.FullName.SaveToByteArray();

                bool ok;
                try
                {
                    // The id is the last underscore-separated part of the file name, e.g.
                    // "Befund_1234.pdf" gives 1234; a non-numeric part gives null.
                    int? id = GetIdFromFilename(fi.Name);
                    // The blob goes to the connection configured by BlobParams, while
                    // UpdateBefundRec uses DbParams.
                    using (IDataConnection conn = DbConn.OpenDataConnection(((IWinchimConfiguration)DevInfo.Config).BlobParams))
                    {
                        using (IDataTransaction trans = conn.GetDataTransaction(false))
                        {
                            var newRecord = new RecordBlobDaten
                            {
                                Table = TableFactory.GetTableDaten(),
                                Id = id,
                                Objekt = objekt,
                                Datum = System.DateTime.Now,
                                Name = formular,
                                Filename = fi.Name,
                                Extension = ".PDF",
                                Data = data,
                                UpdateState = UpdateStates.Update | UpdateStates.Insert,
                            };

                            // ok reflects only the blob post. UpdateBefundRec logs its own errors
                            // and never changes ok.
                            ok = trans.PostUpdates(newRecord);
                        }
                    }
                    UpdateBefundRec(id);
                }
                catch (System.Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
                    ok = false;
                }
                // The file is deleted only after a successful post; otherwise it is kept in
                // ErrDir.
                if (ok)
                    fi.Delete();
                else
                    MoveThisFile(ErrDir);

                return ok;
            }
            catch (System.Exception)
            {
            }
            // Exceptions escaping the steps above end here as false, without logging.
            return false;
        }

        /// <summary>
        /// Marks the Befund row with the given id as changed. Errors are logged as warnings, not
        /// thrown.
        /// </summary>
        private void UpdateBefundRec(int? id)
        {
            try
            {
                using (IDataConnection conn = DbConn.OpenDataConnection(((IWinchimConfiguration)DevInfo.Config).DbParams))
                {
                    using (IDataTransaction trans = conn.GetDataTransaction(false))
                    {
                        // The update runs in a transaction on the DbParams connection and changes
                        // only LetzteAenderung.
                        var command = new SqlCommand("UPDATE Befund SET LetzteAenderung='now' WHERE ID=@ID");
                        command.Parameters.Add(new SqlParameterData("@ID", System.Data.DbType.Int32, id));
                        trans.ExecuteCommand(command, false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
            }
        }

    }
}
