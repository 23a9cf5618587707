/*
 * Manages file synchronisation and database replay for a sync worker. CommunicationHandler builds
 * an FTP/SFTP transfer channel plus a separate service channel, and uses them to send and receive
 * files, delete stale client files and switch the controller into demo mode from the server root
 * directory. It also re-points the FTP account when a demo directory is assigned or when change
 * 1046 arrives. WorkerApplyRecord replays one received RecordChange at a time inside a
 * caller-owned transaction and encodes the outcome in the record's State and LogStatus. It also
 * collects table and object change markers in ChangedSystemTables; Prepare should be called before
 * each batch so these markers and the key-violation flag start empty.
 */
using System.Collections.Generic;
using System.Linq;
using BraneRa;
using LorleVel;
using MeldaVex.FtpService;
using MeldaVex.DBLoader;
using System;
using System.IO;
using System.Xml.Serialization;

namespace JALVORO.Engine.SyncWorker
{
  public class CommunicationHandler : DataModulBase
  {
    /// <summary>
    /// Static, so service-channel work is serialised across every CommunicationHandler instance,
    /// not just this one.
    /// </summary>
    private static readonly object _srvChannelLock = new();

    private readonly ModuleFtpChannelSrv serviceChannel;
    /// <summary>
    /// Last server root directory seen. It is refreshed whenever a channel is configured or a demo
    /// directory is computed, and it is the target folder for received service files.
    /// </summary>
    private string rootDir;

    private StatusEventHandler sh;
    /// <summary>
    /// Per-instance busy flag that is checked before taking the lock. A second call to a
    /// service-channel method made while one is running returns at once instead of waiting.
    /// </summary>
    private bool channeldLocked;

    /// <summary>
    /// Resolved lazily on first use and cached. It stays null if the provider has no module of that
    /// type, which is why most callers use Sh?.
    /// </summary>
    protected StatusEventHandler Sh => sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);

    protected List<ITransferChannel> Channels { get; }

    public CommunicationHandler(DbController cont)
      : base(cont)
    {
      Channels = new List<ITransferChannel>();
      // Channels must be filled before the service channel is created, because its SFTP flag comes
      // from the configured FTP channel.
      bool isSFtp = InternalFillCommunicationChannels();
      serviceChannel = ModuleFtpChannelSrv.NewInstance(cont, isSFtp);
      serviceChannel.FileTransferCompleted += ChannelFileTransferCompleted;
    }

    public void TransferServiceFiles()
    {
      if (channeldLocked)
        return;
      lock (_srvChannelLock)
      {
        channeldLocked = true;

        try
        {
          // Sends before receiving. The finally block closes the connection and clears the busy
          // flag even when either step throws.
          serviceChannel.SendInfFiles();
          serviceChannel.ReceiveInfFiles(rootDir);
        }
        finally
        {
          serviceChannel.CloseConnection();
          channeldLocked = false;
        }
      }
    }

    public void InstallUpdates()
    {
      if (channeldLocked)
        return;
      lock (_srvChannelLock)
      {
        channeldLocked = true;

        try
        {
          // The controller is passed so the service channel can apply what it installs; the
          // connection is closed afterwards as in the other service calls.
          serviceChannel.InstallUpdates(Ctrl);
        }
        finally
        {
          serviceChannel.CloseConnection();
          channeldLocked = false;
        }
      }
    }

    public void TransferAnalyseFiles()
    {
      if (channeldLocked)
        return;

      lock (_srvChannelLock)
      {
        channeldLocked = true;

        try
        {
          serviceChannel.SendErrFiles();
        }
        finally
        {
          serviceChannel.CloseConnection();
          channeldLocked = false;
        }
      }
    }

    /// <summary>
    /// Returns null when a new device can be registered, otherwise a user-facing message. A null or
    /// empty deviceKey skips the device lookup, so only the channel's receive readiness is checked.
    /// </summary>
    public string ReadyForNewDevice(string deviceKey)
    {
      Sh?.SendServiceMsg(this, new StatusChangedEventArgs
      {
        MessId = 1047,
        Message = $"Überprüfung der Verbindungskennung {deviceKey}"
      });

      if (!serviceChannel.IsReady(TransferModes.Receive))
        return "Es findet gerade eine Datenübertragung statt. \nBitte warten Sie diese ab und drücken dann nochmals auf OK";


      if (!string.IsNullOrEmpty(deviceKey) && !serviceChannel.DeviceKeyAvailable(deviceKey))
        return $"Das Gerät mit der Verbindungskennung {deviceKey} wurde nicht gefunden!";
      return null;
    }

    /// <summary>
    /// Asks every channel, enabled or not, to cancel; this does not touch the service channel.
    /// </summary>
    public void Cancel()
    {
      foreach (ITransferChannel channel in Channels)
        channel.Cancel();
    }

    /// <summary>
    /// Returns the root directory the account ends up using. Only when CheckFtpDirectorys changes
    /// the directory is ftp.xml in the ini path overwritten with the updated account and the FTP
    /// channel rebuilt.
    /// </summary>
    public string PrepareNewDevice(FtpParams account)
    {
      var accessDir = CheckFtpDirectorys(account.FtpRootDir);
      if (!accessDir.Equals(account.FtpRootDir))
        // Save Acount with new AccessDir
      {
        account.FtpRootDir = accessDir;
        var serializer = new XmlSerializer(typeof(FtpParams));

        using (var writer = new StreamWriter(Path.Combine(DevInfo.Config.IniPath, "ftp.xml")))
        {
          serializer.Serialize(writer, account);
        }

        return ReloadFtpChannel(account);
      }

      return account.FtpRootDir;
    }

    /// <summary>
    /// Returns true if at least one receive pass on any channel yielded files. An exception on one
    /// channel is logged and the loop moves on to the next channel; every prepared channel is
    /// closed in the finally block.
    /// </summary>
    public bool SyncTransferFiles(bool sendImidiatly)
    {
      var download = false;
      try
      {
        var channels = Channels.Where(record => record.IsEnabled()).ToArray();
        if (channels.Any())
        {
          foreach (var channel in channels)
          {
            try
            {
              if (channel.PrepareConnection(true, true))
                try
                {
                  // Demo mode follows the server root directory: a root starting with "Demo"
                  // switches it on. This is skipped when no current user is loaded or the user is
                  // named ANDROIDDEMO.
                  if (channel is ModuleFtpChannel moduleChannel && DevInfo.DbLoader.DieserAnwender != null &&
                      !DevInfo.DbLoader.DieserAnwender.Name.Equals("ANDROIDDEMO"))
                  {
                    rootDir = moduleChannel.GetRootDir();
                    if (rootDir != null)
                      SetToDemoModus(rootDir.StartsWith("Demo"));
                  }

                  var received = true;
                  // sendImidiatly bypasses the channel's own readiness checks for both sending and
                  // receiving.
                  if (sendImidiatly || channel.IsReady(TransferModes.Send)) channel.SendFiles();

                  // Receives repeatedly until a pass returns null or an empty result. For example,
                  // batches of 3, then 2, then 0 files give three calls, and download becomes
                  // true.
                  if (sendImidiatly || channel.IsReady(TransferModes.Receive))
                    while (received)
                    {
                      var resultReceive = channel.ReceiveFiles();
                      received = resultReceive != null && resultReceive.Any();
                      if (received)
                        download = true;
                    }
                }
                catch (Exception ex)
                {
                  SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Failure);
                }
            }
            finally
            {
              channel.CloseConnection();
            }
          }
        }
      }
      catch (Exception ex)
      {
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Failure);
      }

      return download;
    }


    /// <summary>
    /// For each channel that connects and is ready for deletion, removes every non-blank client's
    /// files from LOG and TMP. Each folder gets four patterns, one per extension; for client "A1"
    /// the XML pattern is 0_A1_*.xml.
    /// </summary>
    public void DeleteNotUsedClientFiles(string[] clientNames)
    {
      foreach (var channel in Channels)
        if (channel.PrepareConnection(false, true) && channel.IsReady(TransferModes.Delete))
          foreach (var clientname in clientNames)
            if (!string.IsNullOrEmpty(clientname))
            {
              Sh?.SendServiceMsg(this, new StatusChangedEventArgs
              {
                MessId = 1105,
                ClientName = clientname,
                Message = "Gerät nicht aktiv! --> LOG-Files von Server löschen"
              });
              channel.DeleteFiles("LOG", "0_" + clientname + "_*.xml");
              channel.DeleteFiles("LOG", "0_" + clientname + "_*.db");
              channel.DeleteFiles("LOG", "0_" + clientname + "_*.sdf");
              channel.DeleteFiles("LOG", "0_" + clientname + "_*.zip");
              channel.DeleteFiles("TMP", "0_" + clientname + "_*.xml");
              channel.DeleteFiles("TMP", "0_" + clientname + "_*.db");
              channel.DeleteFiles("TMP", "0_" + clientname + "_*.sdf");
              channel.DeleteFiles("TMP", "0_" + clientname + "_*.zip");
            }
    }


    /// <summary>
    /// Only directories starting with "Demo/Neu" are rewritten. Any other value is returned
    /// unchanged, and so is this one when no FTP module channel exists.
    /// </summary>
    private string CheckFtpDirectorys(string ftpDir)
    {
      if (ftpDir.StartsWith("Demo/Neu"))
      {
        var handleUpdates = new DataModulHandleUpdates(Controller);
        // The user name loses its spaces and has umlauts and ß transliterated before the result
        // goes through EnsureDelimiter with "/". For example, "Hans Müller" becomes
        // "Demo/HansMueller" before that call. The rootDir field is set here even if the channel
        // later rejects the directory.
        rootDir = "Demo/" + handleUpdates.GetUsername().Replace(" ", "").Replace("ü", "ue").Replace("ä", "ae").Replace("ö", "oe").Replace("ß", "ss");
        rootDir = MhFunctions.EnsureDelimiter(rootDir, "/");

        if (Channels.FirstOrDefault(p => p is ModuleFtpChannel) is ModuleFtpChannel channel)
        {
          if (channel.CheckFtpDir(rootDir))
            return rootDir;
          // If the channel rejects the computed directory, its current root is used instead.
          // PrepareNewDevice compares this value with the old one to decide whether to save and
          // reload.
          return channel.GetRootDir();
        }
      }

      return ftpDir;
    }

    /// <summary>
    /// On a server, first writes the account line "DirChange:user;password;server;dir;" to
    /// LOG/0_&lt;name&gt;_.acc for every user whose Idrange is above zero. Then the old channel
    /// named "FTP" sends its pending files and is closed and removed, and a freshly configured
    /// channel replaces it.
    /// </summary>
    private string ReloadFtpChannel(FtpParams account)
    {
      if (DevInfo.IsServer)
      {
        var accInfo = "DirChange:" + account.Username + ";" + account.Password + ";" + account.FtpServer + ";" +
                      account.FtpRootDir + ";";
        foreach (var anwender in DevInfo.DbLoader.Anwender.Where(anwender => anwender.Idrange > 0))
          MhFunctions.SaveToFile(accInfo,
            Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + anwender.Name + "_.acc"));
      }

      var ftpChannel = Channels.FirstOrDefault(p => p.Name().Equals("FTP"));
      if (ftpChannel != null)
      {
        try
        {
          ftpChannel.SendFiles();
        }
        finally
        {
          ftpChannel.CloseConnection();
          Channels.Remove(ftpChannel);
        }
      }

      // The new channel is configured the same way as in FillCommunicationChannels, and demo mode
      // is re-evaluated from its root directory.
      var channel = ModuleFtpChannelMh.NewInstance(Controller);
      channel.Configuration(true);
      rootDir = channel.GetRootDir();
      if (rootDir != null)
        SetToDemoModus(rootDir.StartsWith("Demo"));
      Channels.Add(channel);
      return rootDir;
    }

    /// <summary>
    /// Attaches both transfer event handlers to every channel that was filled. If filling throws,
    /// the error is logged and true is returned, so the service channel is then created in SFTP
    /// mode.
    /// </summary>
    private bool InternalFillCommunicationChannels()
    {
      try
      {
        var isSftp = FillCommunicationChannels(Channels);
        foreach (var channel in Channels)
        {
          channel.TransferCompleted += ChannelTransferCompleted;
          channel.FileTransferCompleted += ChannelFileTransferCompleted;
        }

        return isSftp;
      }
      catch (Exception ex)
      {
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Failure);
      }

      return true;
    }

    /// <summary>
    /// Turns a per-file event into a status message: code 1000 for success, -1000 for failure. The
    /// text starts with the transfer direction and also carries the file name and the sending
    /// channel's name.
    /// </summary>
    private void ChannelFileTransferCompleted(object sender, FileTransferCompletedEventArgs e)
    {
      var info = "";
      if (e.TransferMode == TransferModes.Receive)
        info = "Download ";
      else if (e.TransferMode == TransferModes.Send)
        info = "Upload ";
      else if (e.TransferMode == TransferModes.Move)
        info = "Move ";
      else if (e.TransferMode == TransferModes.Delete)
        info = "Delete ";
      if (e.Sucess == SucessModes.Ok)
        Sh?.SendServiceMsg(this, new StatusChangedEventArgs(1000,
          info + e.MessageString + " " + e.Filename, null, ((ITransferChannel)sender).Name()));
      else
        Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-1000,
          info + e.MessageString + " " + e.Filename, null, ((ITransferChannel)sender).Name()));
    }

    /// <summary>
    /// Reports only send and receive batches that contain at least one file. Other modes, empty
    /// batches and senders that are not channels produce no message.
    /// </summary>
    private void ChannelTransferCompleted(object sender, TransferCompletedEventArgs e)
    {
      if (sender is ITransferChannel chanel)
        if (e.Files.Any())
        {
          if (e.TransferMode == TransferModes.Send)
            Sh?.SendServiceMsg(this,
              new StatusChangedEventArgs(7,
                e.Files.Count + " Dateien an " + chanel.Name() + " gesendet", DevInfo.Config.DeviceName));
          else if (e.TransferMode == TransferModes.Receive)
            Sh?.SendServiceMsg(this,
              new StatusChangedEventArgs(7,
                e.Files.Count + " Dateien von " + chanel.Name() + " empfangen", DevInfo.Config.DeviceName));
        }
    }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      base.ControllerOnNotifyChange(sender, e);

      // Change id 1046 reloads the account from ftp.xml and rebuilds the FTP channel.
      if (e.ChangeId == 1046)
      {
        var account = new FtpParams(Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));
        ReloadFtpChannel(account);
      }
    }

    /// <summary>
    /// Adds at most one channel to the list and returns its SFTP flag. On an exception nothing is
    /// added, the error is logged and true is returned.
    /// </summary>
    private bool FillCommunicationChannels(List<ITransferChannel> commchannels)
    {
      try
      {
        ModuleFtpChannelMh channel = ModuleFtpChannelMh.NewInstance(Controller);

        channel.Configuration(true);
        rootDir = channel.GetRootDir();
        if(rootDir != null)
            SetToDemoModus(rootDir.StartsWith("Demo"));
        commchannels.Add(channel);

        return channel.IsSftp;
      }
      catch (Exception ex)
      {
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Failure);
      }

      return true;
    }

    private void SetToDemoModus(bool isDemo)
    {
      Controller.IsInDemo = isDemo;
    }
  }

  /// <summary>
  /// Applies replicated record changes and records how each one went. mobileoptions and dbSchema
  /// are read once in the constructor and passed to every SQL commander this instance creates.
  /// </summary>
  internal class WorkerApplyRecord : CtrlBaseModul
  {
    public List<RefValue> ChangedSystemTables { get; }

    /// <summary>
    /// Set when an apply fails on a primary or unique key violation. It is reset only by Prepare.
    /// </summary>
    private bool primaryKeyViolationHappened;

    public bool PrimaryKeyViolationHappened => primaryKeyViolationHappened;

    #region Properties

    private StatusEventHandler sh;
    private short mobileoptions;
    private readonly MeldaVex.DBConnection.DbSchema dbSchema;

    protected DbController Controller => Ctrl as DbController;

    protected IDevInfo DevInfo => Controller?.DevInfo;

    protected MeldaVex.DBConnection.IDbConnectionModul DbConn => Controller?.DbConnection;

    protected StatusEventHandler Sh => sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);

    #endregion

    public WorkerApplyRecord(ControllerBase cont)
      : base(cont)
    {
      dbSchema = Ctrl.DataProvider.GetDataModul("DBSchema") as MeldaVex.DBConnection.DbSchema;
      ChangedSystemTables = new List<RefValue>();
      this.LoadOptions();
    }

    private void LoadOptions()
    {
      var recordList = new MeldaVex.DBConnection.RecordList<RecordKennung>();
      recordList.Clear();
      var tablesChanges = new TablesChanges(DevInfo.Config.IsPc);
      DbConn.QuickFill(tablesChanges.GetTableDescription("MOBILEOPTIONS"), recordList);

      // 15 is the default when no MOBILE_OPTIONS record exists. If several exist, the last one
      // wins, and a non-numeric Name makes short.Parse throw from the constructor.
      mobileoptions = 15;
      foreach (var recordKennung in recordList)
        if (recordKennung.Kennung.Equals("MOBILE_OPTIONS"))
          mobileoptions = short.Parse(recordKennung.Name);
    }

    public void Prepare()
    {
      ChangedSystemTables.Clear();
      this.primaryKeyViolationHappened = false;
    }

    /// <summary>
    /// Returns false only when the outcome is Block. Any exception is reported and rethrown
    /// wrapped, so the caller decides what happens to the transaction.
    /// </summary>
    public bool ApplyRecord(RecordChange record, MeldaVex.DBConnection.IDataTransaction transaction)
    {
      try
      {
        // Counts attempts, starting at 1 when Cnt is null. RetryApplyRecord compares this count
        // against 5.
        record.Cnt = (short)((record.Cnt ?? 0) + 1);

        var sqlCmdQueue = FactorySqlCommander.CreateSqlCommander(record, DevInfo, this.mobileoptions, this.dbSchema);
        // A record with no matching SQL commander is marked Retry rather than failed.
        if (sqlCmdQueue == null)
          return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Retry, null);

        var applyState = sqlCmdQueue.ApplyState;
        if (applyState == MeldaVex.DBConnection.ApplyMode.Execute || applyState == MeldaVex.DBConnection.ApplyMode.Try)
        {
          if (!transaction.ExecuteCommand(sqlCmdQueue))
          {
            // Keeps at most 254 characters of the database message; a 300-character message keeps
            // its first 254.
            record.ErrorMess = transaction.ErrorHandler.LastException.Message[..Math.Min(transaction.ErrorHandler.LastException.Message.Length, 254)];
            // A repaired command that executes successfully is treated like a normal successful
            // apply.
            if (RetryApplyRecord(record, transaction, sqlCmdQueue))
              return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Append, sqlCmdQueue);

            // Foreign key, lock conflict and deadlock errors are deferred with Later, because they
            // may succeed once other records are in place or locks are released.
            if (record.ErrorMess.Contains("FOREIGN KEY", StringComparison.InvariantCultureIgnoreCase))
              return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Later, null);
            if (record.ErrorMess.Contains("lock conflict", StringComparison.InvariantCultureIgnoreCase))
              return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Later, null);
            if (record.ErrorMess.Contains("deadlock", StringComparison.InvariantCultureIgnoreCase))
              return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Later, null);
            if (record.ErrorMess.Contains("violation of PRIMARY or UNIQUE KEY", StringComparison.InvariantCultureIgnoreCase))
            {
              primaryKeyViolationHappened = true;
              return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Block, null);
            }

            // Any other execution error blocks the record.
            return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Block, null);
          }
          return HandleApplyState(record, MeldaVex.DBConnection.ApplyMode.Append, sqlCmdQueue);
        }

        // Commanders that decide not to execute pass their own apply state through unchanged.
        return HandleApplyState(record, applyState, null);
      }
      catch (Exception ex)
      {
        Sh.SendErrorMsg(this, new StatusChangedEventArgs(-40, ex.Message, DevInfo.DbLoader.DieserAnwender.Name, ex));
        throw new Exception("Fehler beim Eintragen eines Records", ex);
      }
    }

    /// <summary>
    /// Writes the outcome into the record and returns whether processing may continue. It also adds
    /// the change markers that the caller reads from ChangedSystemTables.
    /// </summary>
    private bool HandleApplyState(RecordChange record, MeldaVex.DBConnection.ApplyMode app, SQLCommanderBase cmdr)
    {
      switch (app)
      {
        case MeldaVex.DBConnection.ApplyMode.Append:
          record.LogStatus = 7;
          break;
        case MeldaVex.DBConnection.ApplyMode.Retry:
          record.LogStatus = 5;
          break;
        case MeldaVex.DBConnection.ApplyMode.Error:
          record.ErrorMess = "Keine Lizenz für PDF-Befunde / Formulare";
          Sh.SendErrorMsg(this, new StatusChangedEventArgs(101, "Keine Lizenz für PDF-Befunde / Formulare", "FEHLER", "Lizenz", DateTime.Now));
          break;
        default:
          record.LogStatus = 6;
          break;
      }

      // The tens digit of State holds the apply mode and the units digit is kept. For example,
      // State 13 with a mode whose numeric value is 2 becomes 23.
      record.State = (short)(((int)record.State % 10) + 10 * (int)app);

      // States 30 to 39 mean the mode with numeric value 3; those records are flagged Dirty.
      if (record.State >= 30 && record.State < 40)
        record.UpdateState = LorleVel.UpdateStates.Dirty;

      if (app == MeldaVex.DBConnection.ApplyMode.Block)
        return false;

      // The listed table ids, and tables 73 and 103 when their commander touches the current day,
      // are recorded once each under id 3002.
      if (new int[] { 12, 16, 22, 42, 53, 69, 71 }.Contains(record.Tabid) ||
          cmdr != null && (record.Tabid == 73 || record.Tabid == 103) && cmdr.ContainsCurrentDay)
        if (!ChangedSystemTables.Exists(p => p.Value.Equals(record.Tabid)))
          ChangedSystemTables.Add(new RefValue { Id = 3002, Value = record.Tabid });

      // An object-year change adds its four parts joined with ";" and ending with ";" under id
      // 1052; these entries are not de-duplicated.
      if (cmdr is SQLCommanderObjektJahr)
        if (((SQLCommanderObjektJahr)cmdr).ChangedObjekt != null)
        {
          var obj = (((SQLCommanderObjektJahr)cmdr).ChangedObjekt.Item1.ToString() + ";" +
         ((SQLCommanderObjektJahr)cmdr).ChangedObjekt.Item2.ToString() + ";" +
         ((SQLCommanderObjektJahr)cmdr).ChangedObjekt.Item3 + ";" +
         ((SQLCommanderObjektJahr)cmdr).ChangedObjekt.Item4 + ";");

          ChangedSystemTables.Add(new RefValue { Id = 1052, Value = obj });
        }

      // Table 48 records with an odd State add id 1054 on every call, so duplicates can occur.
      if (record.Tabid == 48 && (record.State & 1) == 1)
        ChangedSystemTables.Add(new RefValue { Id = 1054, Value = record.Tabid });

      return true;
    }

    /// <summary>
    /// Tries one repair of the command and re-executes it. This happens only for non-mobile users,
    /// only from the fifth attempt on, and only when one of the helper fixes applies to the error
    /// text.
    /// </summary>
    private bool RetryApplyRecord(RecordChange record, MeldaVex.DBConnection.IDataTransaction transaction, SQLCommanderBase cmdr)
    {
      if (DevInfo.DbLoader.DieserAnwender.IsMobile)
        return false;

      if ((int?)record.Cnt < 5)
        return false;

      if (string.IsNullOrEmpty(record.ErrorMess))
        return false;

      if (record.ErrorMess.Contains("FOREIGN KEY", StringComparison.InvariantCultureIgnoreCase) && JALVORO.Engine.SQLCommFolder.SQLHelperFKSolver.RecheckForeignKey(cmdr, record))
        return transaction.ExecuteCommand(cmdr);
      if (record.ErrorMess.Contains("validation error", StringComparison.InvariantCultureIgnoreCase) && JALVORO.Engine.SQLCommFolder.SQLHelperFKSolver.FixValidationError(cmdr, record))
        return transaction.ExecuteCommand(cmdr);
      if (record.ErrorMess.Contains("PRIMARY or UNIQUE KEY", StringComparison.InvariantCultureIgnoreCase) && JALVORO.Engine.SQLCommFolder.SQLHelperFKSolver.ConvertToUpdateOrInsert(cmdr))
        return transaction.ExecuteCommand(cmdr);

      return false;
    }
  }
}
