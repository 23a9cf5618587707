/*
 * Uploads files from a data subfolder to an FTP server and keeps a list of them for the UI. Files
 * waiting in the ERSTELLT folder under DataPath and the subfolder are listed as IFtpItems.
 * SendSingle and SendAll close the preview, make sure a config file exists, connect the
 * JalvoroFtpService and call SendFiles, which uploads each file, moves it to GESENDET and reloads
 * the list. Every change is reported through the controller's InvokeNotifyChange messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using MAILTypes;
using BraneRa;
using LorleVel;
using MeldaVex.FtpService;
using MeldaVex.GZip;

namespace MAILEngine
{
    public abstract class FtpHandlerBase : IPdfHolder, IDisposable
    {
        protected abstract string GetSubPath();
        protected abstract string GetSubFileMask();
        protected abstract IFtpItem CreateFtpItem(FileInfo fileInfo);
        protected abstract string GetConfigFileName();

        private int cntOk;
        private int cntAll;
        private readonly IMailController controller;
        private readonly List<IFtpItem> dmsList;
        private JalvoroFtpService ftp;
        private IFtpItem currentItem;

        public int CntOk { get { return cntOk; } }
        public int CntAll { get { return cntAll; } }
        protected IMailController Controller { get { return controller; } }

        public IFtpItem CurrentItem
        {
            get { return currentItem; }
        }
        private string PathErstellt
        {
            get { return Path.Combine(Path.Combine(controller.Configuration.DataPath, GetSubPath()), "ERSTELLT"); }
        }

        private string PathGesendet
        {
            get { return Path.Combine(Path.Combine(controller.Configuration.DataPath, GetSubPath()), "GESENDET"); }
        }

        /// <summary>
        /// The abstract members run here before any derived constructor body, so overrides must not
        /// rely on derived fields. The cast yields null if cont is not an IMailController, and the
        /// path properties then throw.
        /// </summary>
        public FtpHandlerBase(ControllerBase cont)
        {
            dmsList = new List<IFtpItem>();
            controller = cont as IMailController;

            CheckDirectorys();
            LoadFileList();
        }

        protected virtual bool IsConfigValid
        {
            get { return File.Exists(GetConfigFile()); }
        }

        protected virtual string GetConfigFile()
        {
            return Path.Combine(Controller.Configuration.IniPath, GetConfigFileName());
        }

        private void CheckDirectorys()
        {
            if (!Directory.Exists(PathErstellt))
            {
                Directory.CreateDirectory(PathErstellt);
            }

            if (!Directory.Exists(PathGesendet))
            {
                Directory.CreateDirectory(PathGesendet);
            }
        }

        /// <summary>
        /// Rebuilds the list from the ERSTELLT folder. GetFileList hands out this same list, so
        /// callers see it cleared and refilled on every reload.
        /// </summary>
        private void LoadFileList()
        {
            dmsList.Clear();

            var di = new DirectoryInfo(PathErstellt);

            var files = di.GetFiles(GetSubFileMask());
            foreach (FileInfo fi in files)
            {
                IFtpItem dms = CreateFtpItem(fi);
                dmsList.Add(dms);
            }
        }

        public IEnumerable<IFtpItem> GetFileList()
        {
            return dmsList;
        }

        /// <summary>
        /// item is kept only if it is an IFtpItem; otherwise currentItem becomes null, and the
        /// notification carries that value.
        /// </summary>
        public void SetSelectedItem(bool gesendet, object item)
        {
            currentItem = item as IFtpItem;
            controller.InvokeNotifyChange(this, MailEngine.MsgNotifySelectEmail, currentItem);
        }

        /// <summary>
        /// Deletes the file from disk, then reloads the list and reports a content change; a null
        /// item does nothing.
        /// </summary>
        public void Delete(IFtpItem selectedItem)
        {
            if (selectedItem == null) return;
            selectedItem.FileInfo.Delete();
            LoadFileList();
            controller.InvokeNotifyChange(this, MailEngine.MessageNotifyContentChange, null);
        }

        public bool SendSingle()
        {
            bool previewOpen = controller.PreviewIsOpen;
            controller.InvokeNotifyChange(MailEngine.MsgNotifyClosePreview, null);
            if (previewOpen) Thread.Sleep(1000); // Warten, damit Dateien auf jedenfall aufgehoben werden, bevor diese versendet werden

            // SendCurrentPdf opens the channel itself; the mail status notification is raised only
            // when at least one file was uploaded.
            bool result = SendCurrentPdf();
            if (result)
                controller.InvokeNotifyChange(this, MailEngine.MsgNotifyMailStatusChange,
                    (int) MailEngine.MailStatus.MailSended);

            controller.InvokeNotifyChange(this, MailEngine.MessageNotifyContentChange, null);
            return result;
        }

        public int SendAll()
        {
            bool previewOpen = controller.PreviewIsOpen;
            controller.InvokeNotifyChange(this, MailEngine.MsgNotifyClosePreview, null);
            if (previewOpen) Thread.Sleep(1000); // Warten, damit Dateien auf jedenfall aufgehoben werden, bevor diese versendet werden

            if (!CreateFtpChannel()) return 0;

            // Passing null uploads every file matching the mask. MailSended is raised only when
            // every file found was uploaded, so 5 of 5 raises it but 4 of 5 does not.
            int result = SendFiles(null);
            controller.InvokeNotifyChange(this, MailEngine.MessageNotifyContentChange, null);

            if (result == cntAll)
                controller.InvokeNotifyChange(this, MailEngine.MsgNotifyMailStatusChange,
                    (int) MailEngine.MailStatus.MailSended);

            return result;
        }

        private bool SendCurrentPdf()
        {
            if (currentItem == null) return false;

            if (!CreateFtpChannel()) return false;

            return SendFiles(currentItem) > 0;
        }

        /// <summary>
        /// A config file is required first and is recreated from the embedded resource if needed.
        /// The service object is created once and reused, and only Connect is repeated per send.
        /// Failures are logged to ErrorList with Error status and return false.
        /// </summary>
        private bool CreateFtpChannel()
        {
            try
            {
                if (!CheckConfig()) throw new Exception("Keine Konfigurationsdatei (" + GetConfigFileName() + ") für die FTP-Verbindung vorhanden!");

                if (ftp == null)
                {
                    ftp = new JalvoroFtpService(GetConfigFile(), UnitLogin.GetPw(""), true);
                    ftp.OnFtpProgress += DoOnJalvoroFtpProgress;
                }
                if (ftp.Connect()) return true;

                try
                {
                    throw new Exception("FTP-Verbindung konnte nicht hergestellt werden");
                }
                catch (Exception exx)
                {
                    SingletonProvider<ErrorList>.Instance.Add(exx, DalnoNor.MessageStatus.Error);
                }

                return false;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
                return false;
            }
        }

        private void DoOnJalvoroFtpProgress(object sender, FtpTransferEventArgs e)
        {
            controller.InvokeNotifyChange(this, MailEngine.MessageNotifyMailProgress, e);
        }

        /// <summary>
        /// When the config is not valid, the embedded resource named after the assembly name plus
        /// the config file name is written over the config path. Without that resource the result
        /// is false. Success is judged by the file existing, not by checking IsConfigValid again.
        /// </summary>
        private bool CheckConfig()
        {
            if (IsConfigValid) return true;

            Assembly assemb = Assembly.GetExecutingAssembly();
            string assName = assemb.GetName().Name + "." + GetConfigFileName();
            // Stream raussuchen
            using (var str = assemb.GetManifestResourceStream(assName))
            {
                if (str == null) return false;

                using (var file = new FileStream(GetConfigFile(), FileMode.Create))
                {
                    // Stream Position setzen
                    str.Seek(0, SeekOrigin.Begin);
                    // Datei schreiben
                    str.CopyTo(file);
                }
            }

            return File.Exists(GetConfigFile());
        }


        /// <summary>
        /// A null pdf uploads all files matching the mask; otherwise the item's file name is used
        /// as the pattern, so only that file is sent. cntAll is the number of files found and the
        /// return value is the number uploaded.
        /// </summary>
        private int SendFiles(IFtpItem pdf)
        {
            cntOk = 0;

            try
            {
                var pfad = new DirectoryInfo(PathErstellt);
                var files = pfad.GetFiles(pdf == null ? GetSubFileMask() : pdf.FileInfo.Name);
                cntAll = files.Length;

                foreach (FileInfo fi in files)
                {
                    string fileName = fi.Name;

                    if (ftp.UploadAndRename(fi))
                    {
                        // An older file of the same name in GESENDET is removed first, because
                        // FileInfo.MoveTo fails when the target already exists.
                        if (File.Exists(Path.Combine(PathGesendet, fileName))) File.Delete(Path.Combine(PathGesendet, fileName));

                        fi.MoveTo(Path.Combine(PathGesendet, fileName));
                        controller.InvokeNotifyChange(this, MailEngine.MsgNotifyMailStatusChange,
                            (int) MailEngine.MailStatus.MailSendedProgress);
                        cntOk++;
                    }
                    else
                    {
                        fi.MoveTo(Path.Combine(fi.DirectoryName, fileName));
                        controller.InvokeNotifyChange(this, MailEngine.MsgNotifyMailStatusChange,
                            (int) MailEngine.MailStatus.MailSendedErrorStatus);
                    }
                }

                controller.InvokeNotifyChange(this, MailEngine.MsgNotifyMailStatusChange,
                    (int) MailEngine.MailStatus.MailSendedFinishStatus);

                // The list is reloaded so that uploaded files drop out of it.
                LoadFileList();
                controller.InvokeNotifyChange(this, MailEngine.MessageNotifyContentChange, null);
            }
            catch (Exception ex)
            {
                // An exception stops the loop; it is logged, the count reached so far is returned,
                // and the remaining files stay in ERSTELLT.
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }

            return cntOk;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~FtpHandlerBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// The FTP service is released only on an explicit Dispose, not from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && ftp != null)
            {
                ftp.Dispose();
                ftp = null;
            }
        }
    }
}
