/*
 * Handles server-side actions and menu items on top of the PC controller. InternalHandleAction
 * needs the sync service to be a SyncServiceServer, which CreateSyncService provides when
 * RunApplication runs. Before that, every action is refused. Each known action id goes to the
 * server sync service, to a cloud-sync data module, to settings, or to an external process.
 * Unknown ids pass down to ControllerServicePc and then ControllerService. HandleMenuItemClick
 * lets the base class try a menu name first and handles only the names it declines. Most
 * exceptions are logged at Error level and turned into a false or true result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DBLoader;
using BraneRa;
using LorleVel;
using LorleVel.MVC;
using RalbeDor;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncHandler;
using JALVORO.Engine.Service;
using JALVORO.TcpHandler;
using CSEngine;

namespace JALVORO.Controller
{
    public class ControllerServer : ControllerServicePc
    {
        const bool SEND_TCPMESSAGES = false;

        JalvoroMessageServer messageServer;

        public ControllerServer(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {

        }

        /// <summary>
        /// Called by ControllerService.RunApplication, so the server runs a SyncServiceServer
        /// rather than the default starter.
        /// </summary>
        protected override SyncServiceBase CreateSyncService() { return SyncServiceServer.NewInstance(this); }

        /// <summary>
        /// Overrides ControllerService's property, which also returns Server; ControllerClient
        /// returns Client.
        /// </summary>
        public override ControllerTyp ControllerTyp { get { return ControllerTyp.Server; } }

        /// <summary>
        /// Null until RunApplication has created the sync service, or if the created service is not
        /// a SyncServiceServer.
        /// </summary>
        protected SyncServiceServer? SyncServicePc => SyncService as SyncServiceServer;


        protected override bool InternalHandleAction(int actionId, object actionParam,
            ref HandleActionResult actionResult)
        {
            // Until the server sync service exists, no action is handled and none reaches the base
            // classes.
            if (SyncServicePc == null)
                return false;

            try
            {
                if (ActionId.FullSyncRequired == actionId)
                {
                    if (actionParam is FullSyncParams sparam)
                    {
                        // InsertDevice and UpdateDevice both call DeviceAnlegen with the same
                        // parameters.
                        if (sparam.SyncArt == FullSyncParams.Syncart.InsertDevice)
                            SyncServicePc.DeviceAnlegen(sparam);
                        else if (sparam.SyncArt == FullSyncParams.Syncart.UpdateDevice)
                            SyncServicePc.DeviceAnlegen(sparam);
                        else if (sparam.SyncArt == FullSyncParams.Syncart.UpdateDevName)
                            SyncServicePc.ChangeDeviceName(sparam);
                        else if (sparam.SyncArt == FullSyncParams.Syncart.UpdateVorlage)
                            SyncServicePc.SendPdfVorlagen(sparam);
                        else if (sparam.SyncArt == FullSyncParams.Syncart.DeleteDevice)
                            SyncServicePc.SendDeviceCommand("DeleteDevice", "", sparam);
                        // The result is read from sparam after the call, so Ok, Message and
                        // MessageTyp are the values the sync service left there.
                        actionResult = new HandleActionResult { Id=actionId, IsSuccess=sparam.Ok, Message=sparam.Message, MessageTyp=sparam.MessageTyp };
                    }
                    // Also returns true when the parameter is not FullSyncParams; actionResult
                    // then stays as the caller passed it.
                    return true;
                }
                else if (ActionId.CancelFullSync == actionId)
                {
                    // A non-string parameter is passed on as null.
                    SyncServicePc.CancelFullSync(actionParam as string);
                    return true;
                }
                else if (ActionId.PdfFillCancel == actionId)
                {
                    // Queued through the SyncService property of ControllerServicePc, not through
                    // SyncServicePc.
                    SyncService.AddSyncTask(new SyncTask(SyncTask.Syncart.SendPdfDelete));
                    return true;
                }
                else if (ActionId.DeviceDelete == actionId)
                {
                    string devName = actionParam as string;
                    // Sends the same "DeleteDevice" command as the FullSyncParams branch above,
                    // but with only the device name as the last argument.
                    SyncServicePc?.SendDeviceCommand("DeleteDevice", "", devName);
                    return true;
                }
                else if (ActionId.CSDataPump == actionId)
                {
                    // Null when the provider has no "CloudSync" module or it is not a
                    // DataModulCloudSync; the call below is then skipped. This branch and the next
                    // have no return, so they end at the final return false.
                    DataModulCloudSync? data = DataProvider.GetDataModul("CloudSync") as DataModulCloudSync;
                    data?.ExecuteDataPump(actionParam?.ToString());
                }
                else if (ActionId.CSDataSync == actionId)
                {
                    DataModulCloudSync? data = DataProvider.GetDataModul("CloudSync") as DataModulCloudSync;
                    data?.ExecuteDataSync();
                }
                else if (ActionId.CheckServerName == actionId)
                {
                    // The active users of id range 0 (SyncUpdater, task 4): this device must be
                    // the only one.
                    var servers = (actionParam as IEnumerable<RecordAnwender>)?.Select(p => p.Name).ToList() ?? [];
                    // With servers ["A"] and DeviceName "A", nothing is reported. ["A","B"],
                    // ["B"], or an empty list (also the result when the parameter is not a user
                    // list) broadcasts the names found next to this device's name.
                    if (servers.Count != 1 || servers[0] != DevInfo.Config.DeviceName)
                        SyncServicePc.BroadcastErrorMessage("Server-Eintrag prüfen: " + string.Join(", ", servers) + " (dieser Server: " + DevInfo.Config.DeviceName + ")");
                    return true;
                }
                else if (ActionId.GoogleSync == actionId)
                {
                    // The Google calendar sync is its own program, started when it is not running.
                    var exe = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GOOGLESync.exe");
                    // The executable is looked up in the application's base directory; if it is
                    // missing, an error is broadcast instead.
                    if (!System.IO.File.Exists(exe))
                        SyncServicePc.BroadcastErrorMessage("Google-Sync nicht gefunden: " + exe);
                    else if (!System.Diagnostics.Process.GetProcessesByName("GOOGLESync").Any())
                        MeldaVex.PlattformExtensions.ClassProcesses.StartProcess(exe, "", null);
                    return true;
                }
                else if (ActionId.SettingsChanged == actionId)
                {
                    SerializableDict<string, object>? dict = actionParam as SerializableDict<string, object>;
                    if (null != dict)
                    {
                        foreach(KeyValuePair<string,object> entry in dict)
                        {
                            // Each setting is applied on its own, so one failing key is logged as
                            // a Warning and the remaining keys are still applied.
                            try
                            {
                                DevInfo.Config.Settings.SetProperty(entry.Key, entry.Value);
                            }
                            catch (Exception ex)
                            {
                                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
                            }
                        }
                        // Settings are reloaded once, after all entries have been written.
                        SyncServicePc?.ReloadSettings();
                    }
                    return true;
                }
                else
                    return base.InternalHandleAction(actionId, actionParam, ref actionResult);

            }
            catch (Exception ex)
            {
                // An exception in any branch is logged and the action is reported as not handled.
                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
            }
            return false;
        }

        /// <summary>
        /// Menu-Item auswerten
        /// </summary>
        /// <param name="menuItemName"></param>
        /// <returns></returns>
        protected override bool HandleMenuItemClick(string menuItemName)
        {
            // The base class tries every name first; only the names it declines (returns false
            // for) reach the checks below.
            if (base.HandleMenuItemClick(menuItemName))
                return true;

            // Menu items are declined until RunApplication has created the sync service.
            if (SyncService == null)
                return false;

            try
            {

                if (menuItemName.Equals("menNichtGesendet"))
                {
                    SyncService?.AddSyncTask(new SyncTask(SyncTask.Syncart.RewriteNichtGesendet));
                }
                else if (menuItemName.Equals("menSyncStarten"))
                {
                    // Start(true) is the same call ControllerService makes for a manual sync
                    // request (SRV_SYNC_MANUELL).
                    SyncService.Start(true);
                }
                else if (menuItemName.Equals("menSyncStop"))
                {
                    SyncService.Stop();
                }
                else if (menuItemName.Equals("menuBtnCancel"))
                {
                    // Both cancel buttons act like the stop menu item.
                    SyncService.Stop();
                }
                else if (menuItemName.Equals("menuBtnCancel1"))
                {
                    SyncService.Stop();
                }
                else if (menuItemName.Equals("menTagLaden"))
                {
                    ViewGenerator.CreateView(this, ViewIdCustDefs.LoadTerminData).ShowDlg();
                }
                else if (menuItemName.Equals("menRewriteArbeitsStatus"))
                {
                    SyncServicePc.RewriteArbeitsStatus();
                }
                else if (menuItemName.Equals("menVorjahrestermine"))
                {
                    SyncServicePc.RewriteVorjahresTermine();
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
            }

            // True for every matched name, including one whose handling threw and was logged.
            return true;
        }
    }
}
