/*
 * Runs the Firebird gbak tool as a child process to back up or restore a database, then reacts
 * when that process exits. A caller starts one operation through Backup, BackupWinchim (directly
 * or via CreateTransportableBackup) or Restore. The start method returns once gbak is launched,
 * and the real work finishes later in DoOnFinished. That handler zips or deletes the backup, or
 * swaps the restored database into place, and reports to the caller's callback. Every start call
 * overwrites the mode, backup path and process fields that DoOnFinished reads, so one instance
 * should drive only one gbak run at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using LorleVel;
using WNGlobals;
using MeldaVex.DBLoader;
using MeldaVex.GZip;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Engine.SyncWorker
{
    public class FbGbakHandler
    {
        /// <summary>
        /// Mode codes stored in mode and passed to OnNotifyGbakFinished; RESTORE_PREPARED is only
        /// set by DoOnFinished when swapping in a restored database fails.
        /// </summary>
        private const int DO_BACKUP = 1;
        private const int DO_RESTORE = 2;
        private const int RESTORE_PREPARED = 3;
        private const int DO_BACKUPONLY = 4;

        /// <summary>
        /// Path to gbak without an extension, built from the registry value read in the
        /// constructor.
        /// </summary>
        private readonly string gbakExe;
        private readonly DbParams fbParams;
        /// <summary>
        /// Set by StartProcess and read in DoOnFinished for the exit code.
        /// </summary>
        private Process exeProcess;

        private string backupFile;
        private string restoreDbFileName;

        /// <summary>
        /// Chooses what DoOnFinished does after gbak exits: zip for clients, swap in a restore, or
        /// just keep the file.
        /// </summary>
        private int mode;
        private readonly OnNotifyGbakFinished doOnGbakFinished;
        private readonly StatusEventHandler sh;

        /// <summary>
        /// Only set by CreateTransportableBackup; CreateZipForClients reads it after a DO_BACKUP
        /// run.
        /// </summary>
        private IList<RecordAnwender> backupClients;
        private readonly string logPath;

        public FbGbakHandler(DbParams dbParams, StatusEventHandler sh, string dataPath, OnNotifyGbakFinished doOnFinished)
        {
            this.sh = sh;
            doOnGbakFinished = doOnFinished;
            logPath = Path.Combine(dataPath, "LOG");
            // Throws WarningException when the FirebirdDir value under HKLM\Software\Winchim is
            // missing or empty, so no handler exists without a gbak location.
            string gbakPath = Microsoft.Win32.Registry.LocalMachine.ReadRegistryKey(@"Software\Winchim", "FirebirdDir");
            if(string.IsNullOrEmpty(gbakPath)) throw new WarningException("Firebird-Verzeichnis nicht gefunden!");
            gbakExe = Path.Combine(gbakPath, "gbak");
            fbParams = dbParams;
        }

        /// <summary>
        /// Starts gbak asynchronously with the table filter for backupType; the result only says
        /// whether the process started, not whether the backup succeeded.
        /// </summary>
        public bool BackupWinchim(BackupType backupType, string backupFileName)
        {
            string options = GetBackParams(backupType);
            string usr = $" -user {UnitDbConstants.GetDbUser()} -password {UnitDbConstants.GetDbPw()} ";
            string db = $"\"{fbParams.FbConnection}\" ";
            backupFile = backupFileName;
            mode = DO_BACKUP;
            sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
            {
                MessId = 2003,
                Message = "Backup wird erstellt",
                ZusatzInfo = fbParams.FbConnection
            });
            return StartProcess(gbakExe, $"{options}{usr}{db}\"{backupFile}\"");
        }

        /// <summary>
        /// Full backup in DO_BACKUPONLY mode, which DoOnFinished neither zips nor deletes, so the
        /// .fbk stays for the callback to use.
        /// </summary>
        public bool Backup(string backupFileName)
        {
            string options = GetBackParams(BackupType.Alles);
            string usr = $" -user {UnitDbConstants.GetDbUser()} -password {UnitDbConstants.GetDbPw()} ";
            string db = $"\"{fbParams.FbConnection}\" ";
            mode = DO_BACKUPONLY;
            // Removes any older file at the target first so gbak writes a fresh backup.
            if(File.Exists(backupFileName)) File.Delete(backupFileName);
            backupFile = backupFileName;
            sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
            {
                MessId = 2003,
                Message = "Backup wird erstellt",
                ZusatzInfo = fbParams.FbConnection
            });
            return StartProcess(gbakExe, $"{options}{usr}{db}\"{backupFileName}\"");
        }

        public void CreateTransportableBackup(IList<RecordAnwender> windowsClients, string backupFile)
        {
            backupClients = windowsClients;
            // One client that needs invoices is enough to make the shared backup keep the invoice
            // tables.
            BackupWinchim(windowsClients.Any(p => p.MitRechnungen) ? BackupType.MitRechnung : BackupType.OhneRechnung, backupFile);
        }

        /// <summary>
        /// Writes one encrypted zip per client into the LOG folder, then deletes the source .fbk
        /// whether or not any client was listed. It returns false on every path, so DoOnFinished
        /// always goes on to send "Backup abgeschlossen".
        /// </summary>
        public bool CreateZipForClients(FileInfo fi)
        {
            if(backupClients.Any())
            {
                foreach(var client in backupClients)
                {
                    sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
                    {
                        MessId = 2003,
                        Message = "Datenbank wird gezippt",
                        ClientName = client.Name
                    });
                    // DateTime.Now is read separately for the zip name and the entry name, so the
                    // two timestamps can differ if a second boundary passes between them.
                    ZipService.ZipToFile(fi, $"{Path.Combine(logPath, $"0_{client.Name}")}_{DateTime.Now:yyyyMMddHHmmss}_DB.zip", $"0_{client.Name}_{DateTime.Now:yyyyMMddHHmmss}.fbk", false, UnitGlobals.GetZipKey());
                }
            }
            if(fi.Exists) fi.Delete();
            return false;
        }

        /// <summary>
        /// Restores into a new file beside the live database rather than over it; DoOnFinished
        /// swaps the files after gbak succeeds.
        /// </summary>
        public bool Restore(FileInfo backupFileInfo)
        {
            string MakeDbConnection()
            {
                // The backup name must contain at least one underscore, or dbname[1] throws.
                string[] dbname = backupFileInfo.Name.Split('_');
                var fi = new FileInfo(fbParams.DbFile);
                // The first two parts of the backup name prefix the live file name; for example
                // "0_ABC_x.fbk" with DbFile "C:\Data\main.fdb" gives "C:\Data\0_ABC_main.fdb".
                restoreDbFileName = Path.Combine(fi.DirectoryName, $"{dbname[0]}_{dbname[1]}_{fi.Name}");
                return string.IsNullOrEmpty(fbParams.Server) ? $"LOCALHOST/{fbParams.ServerPort ?? "3060"}:{restoreDbFileName}" : $"{fbParams.Server}:{restoreDbFileName}";
            }

            string options = " -r -c ";
            string usr = $" -user {UnitDbConstants.GetDbUser()} -password {UnitDbConstants.GetDbPw()} ";
            // Built before the rename below, so the target name still carries the "0_" prefix of
            // the incoming backup.
            string db = $"\"{MakeDbConnection()}\"";
            // Every "0_" in the name becomes "3_", not only the leading one.
            backupFileInfo.MoveTo(Path.Combine(backupFileInfo.DirectoryName, backupFileInfo.Name.Replace("0_", "3_")));
            backupFile = backupFileInfo.FullName;
            mode = DO_RESTORE;
            sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
            {
                MessId = 2003,
                Message = "Datenbankrestore",
                ZusatzInfo = db
            });
            // For a restore, gbak takes the backup file first and the target connection second,
            // the reverse of the backup argument order.
            return StartProcess(gbakExe, $"{options}{usr}\"{backupFile}\" {db}");
        }

        /// <summary>
        /// Switches for gbak backups: OhneRechnung skips data of the change-log, archive, invoice,
        /// booking and offer tables, and MitRechnung skips only the log and archive tables. Alles
        /// and any other value back up everything.
        /// </summary>
        private static string GetBackParams(BackupType backupType)
        {
            if(backupType == BackupType.OhneRechnung) return " -g -b -skip_d \"(CHANGES|LOG_ACTIVITIES|LOG_FIELDS|LOG_BLOBFIELDS|LOG_TOSYNC|LOG_TERMINE|OBJEKT_JAHR_ALT|OBJEKT_JAHR_RECH_ALT|KEHRBUCH_ALT|" +
                                                               "SIGNATURE|RECHNUNG|RECHNUNGSKONTO|OBJEKTABRECHNUNG|LEISTUNGSABRECHNUNG|BANKEINZUG|" +
                                                               "ANGEBOT|ANGEBOTSZEILE|BUCHUNG|BUCHUNGSREGEL|UMBUCHUNG|" +
                                                               "REPORTS_PRINTED|MAHNUNG|MAHNUNG_RECHNUNG|MOBILECHANGES|ANWENDER_UPDATES|UPDATES)\" ";
            if(backupType == BackupType.MitRechnung) return " -g -b -skip_d \"(CHANGES|LOG_ACTIVITIES|LOG_FIELDS|LOG_BLOBFIELDS|LOG_TOSYNC|LOG_TERMINE|OBJEKT_JAHR_ALT|OBJEKT_JAHR_RECH_ALT|KEHRBUCH_ALT|" +
                                                               "SIGNATURE|REPORTS_PRINTED|MOBILECHANGES|ANWENDER_UPDATES|UPDATES)\" ";
            return " -g -b ";
        }

        /// <summary>
        /// Returns false only when starting throws; DoOnFinished is wired to the Exited event and
        /// needs EnableRaisingEvents set first.
        /// </summary>
        private bool StartProcess(string programmName, string arguments)
        {
            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = programmName,
                // The configured paths end in "\"; gbak outside Windows takes "/" only.
                Arguments = Path.DirectorySeparatorChar == '/' ? arguments.Replace('\\', '/') : arguments,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            try
            {
                exeProcess = Process.Start(startInfo);
                // No process object means no Exited event, so DoOnFinished and the callback never
                // run for this call, yet the result is still true.
                if(exeProcess == null) return true;
                exeProcess.EnableRaisingEvents = true;
                exeProcess.Exited += DoOnFinished;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs from the Process.Exited event, possibly on another thread than the one that started
        /// gbak.
        /// </summary>
        private void DoOnFinished(object sender, EventArgs e)
        {
            if(exeProcess == null) return;
            var backupFileInfo = new FileInfo(backupFile);
            // A non-zero gbak exit code skips the whole success path, including the callback.
            if(exeProcess.ExitCode == 0)
            {
                switch (mode)
                {
                    case DO_BACKUP:
                        // CreateZipForClients always returns false, so this never returns early.
                        if(CreateZipForClients(backupFileInfo)) return;
                        sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
                        {
                            MessId = 2003,
                            Message = "Backup abgeschlossen",
                            ZusatzInfo = backupFile
                        });
                        break;
                    case DO_RESTORE:
                        sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
                        {
                            MessId = 2003,
                            Message = "Neue Datenbank wird installiert",
                            ZusatzInfo = fbParams.DbFile
                        });
                        // The renamed "3_" backup is no longer needed once the restore has
                        // succeeded.
                        if(File.Exists(backupFile)) File.Delete(backupFile);
                        var dbFile = new FileInfo(fbParams.DbFile);
                        try
                        {
                            // The live database is moved aside with a "1_" prefix, the server name
                            // and today's date; for example "C:\Data\main.fdb" on server "SRV"
                            // becomes "C:\Data\1_SRV_main<yyyyMMdd>.fdb".
                            string oldFile = Path.Combine(Path.GetDirectoryName(fbParams.DbFile),
                                $"1_{fbParams.ServerName}_{Path.GetFileNameWithoutExtension(fbParams.DbFile)}{DateTime.Now:yyyyMMdd}{Path.GetExtension(fbParams.DbFile)}");
                            if(dbFile.Exists) dbFile.MoveTo(oldFile);
                            // The restored file is only moved into place if the live name is now
                            // free; otherwise no completion message is sent.
                            if(!File.Exists(fbParams.DbFile))
                            {
                                var dbNew = new FileInfo(restoreDbFileName);
                                if(dbNew.Exists) dbNew.MoveTo(fbParams.DbFile);
                                sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
                                {
                                    MessId = 2004,
                                    Message = "Restore abgeschlossen",
                                    ZusatzInfo = fbParams.DbFile
                                });
                            }
                        }
                        catch
                        {
                            // A failed move (for example, a locked file) leaves the restored copy
                            // beside the live database, flags the database for a later check, and
                            // reports RESTORE_PREPARED to the callback.
                            fbParams.CheckDbFile = true;
                            sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
                            {
                                MessId = 2003,
                                Message = "Datenbankumstellung geplant",
                                ZusatzInfo = fbParams.DbFile
                            });
                            mode = RESTORE_PREPARED;
                        }
                        break;
                }
                // Receives DO_BACKUP, DO_RESTORE, RESTORE_PREPARED or DO_BACKUPONLY, but only
                // after a successful gbak run.
                doOnGbakFinished?.Invoke(mode);
            }
            else
            {
                sh?.SendNotificationMsg(this, new StatusChangedEventArgs
                {
                    MessId = 2003,
                    Message = mode == DO_RESTORE ? "Fehler beim Restore der Datenbank" : "Fehler beim Backup der Datenbank",
                    ZusatzInfo = $"{backupFile}->{Path.GetFileNameWithoutExtension(fbParams.DbFile)}"
                });
            }
            // Backup files are removed after both success and failure, except in DO_BACKUPONLY
            // mode, where the caller still needs the file.
            if(mode != DO_BACKUPONLY)
            {
                try
                {
                    if(backupFileInfo.Exists) backupFileInfo.Delete();
                }
                catch
                {
                    // ignored
                }
            }
        }
        public delegate void OnNotifyGbakFinished(int mode);
    }
}
