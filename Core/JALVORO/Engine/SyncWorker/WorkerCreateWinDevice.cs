/*
 * Sets up a new client device in the Firebird database: for Windows it adds the client record,
 * creates a database user with roles, and builds config and archive zips. For Android it only
 * creates and registers the user. Each SQL statement is made by replacing placeholders with values
 * quoted through QuoteLiteral or QuoteIdentifier. Only the first selected client is used.
 * CreateDevice runs in its own transaction, and CreateUser and RegisterUser run in separate
 * transactions only when it succeeded. The archive backup runs asynchronously through
 * FbGbakHandler, whose callback zips the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LorleVel;
using QuaneNo.Base;
using WNGlobals;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.GZip;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine.SyncWorker
{
    public class WorkerCreateWinDevice : CtrlBaseModul
    {
        private const string SQL_MAKENEWCLIENT = "EXECUTE PROCEDURE MakeNewClient('@Name', '@Pfad')";
        private const string SQL_EDITNEWCLIENT = "UPDATE Anwender SET Jahr=@Jahr, DBVersion='@Dbversion', Options='@Options' WHERE Name='@Name'";
        private const string SQL_CLEARIDRANGE = "DELETE FROM LOG_TOSYNC WHERE IDRange=@Idrange";
        private const string SQL_CREATEUSER = "CREATE USER @Username PASSWORD '@Passwort'";
        private const string SQL_GRANTROLE = "GRANT @Rolle TO @Username";
        private const string SQL_REGUSER = "UPDATE OR INSERT INTO DBUSER(NAME, ROLLE)  VALUES('@Username', 'ROLLE_SYNC') MATCHING(NAME)";

        private StatusEventHandler sh;
        private readonly FullSyncParams deviceParams;
        protected DbController Controller => Ctrl as DbController;
        protected IDevInfo DevInfo => Controller?.DevInfo;
        protected IDbConnectionModul DbConn => Controller?.DbConnection;
        /// <summary>
        /// The sh field is filled only on the first read of this property; code that uses the field
        /// directly sees null until then, and in MakeDevice the first read happens in
        /// InternalMakeNewClient, after CreateDevice.
        /// </summary>
        protected StatusEventHandler Sh => sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);

        public WorkerCreateWinDevice(ControllerBase cont, FullSyncParams fullSyncParams) : base(cont)
        {
            deviceParams = fullSyncParams;
        }

        public static bool CreateWinDevice(ControllerBase ctrl, FullSyncParams fullSyncParams)
        {
            // Without a selected client nothing touches the database and the result is false.
            if(fullSyncParams.SelectedClients.Length == 0) return false;
            return new WorkerCreateWinDevice(ctrl, fullSyncParams).MakeDevice();
        }

        public static void CreateAndroidDevice(ControllerBase ctrl, FullSyncParams fullSyncParams)
        {
            if(fullSyncParams.SelectedClients.Length == 0) return;
            new WorkerCreateWinDevice(ctrl, fullSyncParams).MakeAndroidDevice();
        }

        /// <summary>
        /// Doubles single quotes for values placed inside '...' in the SQL templates; for example
        /// "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string QuoteLiteral(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Wraps a name in double quotes and doubles any inner ones, so it is treated as a
        /// case-sensitive Firebird identifier.
        /// </summary>
        private static string QuoteIdentifier(string value) => $"\"{value?.Replace("\"", "\"\"")}\"";

        /// <summary>
        /// Steps run in this order: the transactions under the system login, then the archive
        /// backup start, then the config zip. The result reflects only the database steps.
        /// </summary>
        private bool MakeDevice()
        {
            // Every transaction here runs under the system user's credentials, not the configured
            // login.
            DbParams sysLogin = DevInfo.Config.DbParams;
            sysLogin.Username = UnitDbConstants.GetSysUser();
            sysLogin.Clientname = UnitDbConstants.GetSysUser();
            sysLogin.Password = UnitDbConstants.GetSysPw();
            var makeDevice = InternalMakeNewClient(sysLogin);
            if(makeDevice)
            {
                CreateClientBlobdata(deviceParams.SelectedClients[0].Name);
                CreateTransportZip(deviceParams.SelectedClients[0].Name);
            }

            return makeDevice;
        }

        private void MakeAndroidDevice()
        {
            DbParams sysLogin = DevInfo.Config.DbParams;
            sysLogin.Username = UnitDbConstants.GetSysUser();
            sysLogin.Clientname = UnitDbConstants.GetSysUser();
            sysLogin.Password = UnitDbConstants.GetSysPw();
            // Unlike the Windows path, no client record is created and neither return value is
            // checked.
            DbConn.ExecuteDbTransaction(CreateUser, sysLogin);
            DbConn.ExecuteDbTransaction(RegisterUser, sysLogin);
        }

        private bool InternalMakeNewClient(DbParams sysLogin)
        {
            // Ok is set from the outcome of the first transaction and can also be set to false
            // inside the callbacks.
            deviceParams.Ok = DbConn.ExecuteDbTransaction(CreateDevice, sysLogin);
            if(deviceParams.Ok)
            {
                DbConn.ExecuteDbTransaction(CreateUser, sysLogin);
                DbConn.ExecuteDbTransaction(RegisterUser, sysLogin);
            }
            if(deviceParams.Ok)
            {
                Sh?.SendServiceMsg(this, new StatusChangedEventArgs
                {
                    MessId = 1047,
                    Message = $"Anlegen der PC-Datenbank für {deviceParams.SelectedClients[0].Name} erfolgreich!"
                });
            }
            else
            {
                Sh?.SendErrorMsg(this, new StatusChangedEventArgs
                {
                    MessId = 1047,
                    Message = $"Fehler beim Anlegen der PC-Datenbank für {deviceParams.SelectedClients[0].Name}:\r\n{deviceParams.Message}"
                });
            }
            return deviceParams.Ok;
        }

        /// <summary>
        /// Returns false without throwing only when MakeNewClient yields no result; later failures
        /// throw after Ok and Message have been set.
        /// </summary>
        private bool CreateDevice(IDataTransaction trans)
        {
            var name = deviceParams.SelectedClients[0].Name.ToUpperInvariant();
            var pfad = deviceParams.SelectedClients[0].Exchangepath;
            // Only the WINRECH device key gets option "R"; otherwise Replace with null removes the
            // placeholder, leaving Options=''.
            var option = deviceParams.DeviceKey == "WINRECH" ? "R" : null;
            deviceParams.SelectedClients[0].Options = option;
            deviceParams.SelectedClients[0].Typ = "4";
            sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
            {
                MessId = 2003,
                Message = "Windows-Client wird angelegt",
                ZusatzInfo = name
            });
            var s = new SqlCommand(SQL_MAKENEWCLIENT.Replace("@Name", QuoteLiteral(name))
                .Replace("@Pfad", QuoteLiteral(pfad)));
            // The scalar from MakeNewClient is taken as the client's ID range, used to clear its
            // LOG_TOSYNC rows.
            var res = trans.ExecuteScalar(s.Sql);
            if(res == null)
            {
                deviceParams.Ok = false;
                deviceParams.Message = $"Fehler beim Anlegen des Clients {name}";
                return false;
            }
            s = new SqlCommand(SQL_CLEARIDRANGE.Replace("@Idrange", res.ToString()));
            if(!trans.ExecuteCommand(s))
            {
                deviceParams.Ok = false;
                deviceParams.Message = $"LOG_TOSYNC konnte für IDRange {res} nicht gelöscht werden";
                throw new Exception(deviceParams.Message);
            }
            // Jahr is put in unquoted as a number, for example 2025, while the other values sit
            // inside quotes.
            s = new SqlCommand(SQL_EDITNEWCLIENT.Replace("@Name", QuoteLiteral(name))
                    .Replace("@Dbversion", "P03.02.15")
                    .Replace("@Jahr", DateTime.Today.Year.ToString())
                    .Replace("@Options", option));
            if(!trans.ExecuteCommand(s))
            {
                deviceParams.Ok = false;
                deviceParams.Message = $"Fehler beim Eintragen der Parameter für Client {name}";
                throw new Exception(deviceParams.Message);
            }
            return true;
        }

        private bool CreateUser(IDataTransaction trans)
        {
            // The user name is the uppercased client name and the password is its lowercase form;
            // for example, "pc1" gives CREATE USER "PC1" PASSWORD 'pc1'.
            var name = deviceParams.SelectedClients[0].Name.ToUpperInvariant();
            var s = new SqlCommand(SQL_CREATEUSER.Replace("@Passwort", QuoteLiteral(name.ToLowerInvariant()))
                .Replace("@Username", QuoteIdentifier(name)));
            return !trans.ExecuteCommand(s);
        }

        /// <summary>
        /// Grants ROLLE_LAPTOP, then ROLLE_SYNC, then records the user in DBUSER; the first failed
        /// step throws and the later ones do not run.
        /// </summary>
        private bool RegisterUser(IDataTransaction trans)
        {
            var name = deviceParams.SelectedClients[0].Name.ToUpperInvariant();
            var s = new SqlCommand(SQL_GRANTROLE.Replace("@Rolle", "ROLLE_LAPTOP").Replace("@Username", QuoteIdentifier(name)));
            if(!trans.ExecuteCommand(s))
            {
                deviceParams.Ok = false;
                deviceParams.Message = $"Fehler beim Eintragen der Berechtigungen für ROLLE_LAPTOP für {name}";
                throw new Exception(deviceParams.Message);
            }
            s = new SqlCommand(SQL_GRANTROLE.Replace("@Rolle", "ROLLE_SYNC").Replace("@Username", QuoteIdentifier(name)));
            if(!trans.ExecuteCommand(s))
            {
                deviceParams.Ok = false;
                deviceParams.Message = $"Fehler beim Eintragen der Berechtigungen für ROLLE_SYNC für {name}";
                throw new Exception(deviceParams.Message);
            }
            // MATCHING(NAME) updates an existing DBUSER row for the same name instead of adding a
            // second one.
            s = new SqlCommand(SQL_REGUSER.Replace("@Username", QuoteLiteral(name)));
            if(!trans.ExecuteCommand(s))
            {
                deviceParams.Ok = false;
                deviceParams.Message = $"Fehler beim Eintragen des Users {name} in Tabelle DBUser";
                throw new Exception(deviceParams.Message);
            }
            return true;
        }

        private void CreateTransportZip(string name)
        {
            sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs
            {
                MessId = 2003,
                Message = "Konfigurations-Zip wird erstellt",
                ZusatzInfo = name
            });
            var accountFile = Path.Combine(DevInfo.Config.IniPath, $"{name}.xml");
            // Writes credentials that match the database user from CreateUser: uppercase name,
            // lowercase password, and role ROLLE_SYNC.
            var xmlData = new AccountBase(accountFile, UnitLogin.GetPw("")) { Account = { Username = name.ToUpperInvariant(), Password = name.ToLowerInvariant(), Role = "ROLLE_SYNC" } };
            xmlData.SaveToXml();
            // Bundles the account file with the shared ftp.xml into Config_{name}.zip in the ini
            // folder.
            ZipService.ZipToFile(new List<FileInfo> { new FileInfo(accountFile), new FileInfo(Path.Combine(DevInfo.Config.IniPath, "ftp.xml")) }.ToArray(), Path.Combine(DevInfo.Config.IniPath, $"Config_{name}.zip"), false);
        }

        /// <summary>
        /// Returns true once gbak has started, not when the backup is done; a loader without the
        /// IDbLoaderWinchim interface skips the archive backup.
        /// </summary>
        private bool CreateClientBlobdata(string name)
        {
            if(!(DevInfo.DbLoader is IDbLoaderWinchim dbLoader)) return false;
            // Backs up archive login 0 into the temp folder in DO_BACKUPONLY mode, so the .fbk is
            // kept for DoOnBackupFinished.
            var gbakHandler = new FbGbakHandler(dbLoader.GetArchivLogin(0), Sh, DevInfo.Config.DataPath, DoOnBackupFinished);
            return gbakHandler.Backup(Path.Combine(DevInfo.Config.TempPath, "Blobdata.fbk"));
        }

        /// <summary>
        /// Called by FbGbakHandler only after gbak exits with code 0, so a failed backup produces
        /// no Blobdata_Backup.zip.
        /// </summary>
        private void DoOnBackupFinished(int mode)
        {
            ZipService.ZipToFile(new List<FileInfo> { new FileInfo(Path.Combine(DevInfo.Config.TempPath, "Blobdata.fbk")) }.ToArray(), Path.Combine(DevInfo.Config.IniPath, "Blobdata_Backup.zip"), true);
        }
    }
}
