/*
 * Adds PC actions and menu items to the service controller: dialogs, messages, history, external
 * programs and PDF template copying. It creates the PC data-module provider and reads the sync
 * service as the PC SyncService type or as ISyncServicePc. InternalHandleAction handles its own
 * ids and passes the rest to ControllerService. The statistic-menu action goes to the virtual
 * HandleMenuItemClick, so a subclass override such as ControllerServer's runs. Many menu dialogs
 * pause the sync timer, and a finally block starts it again after every menu click.
 */
using System;
using DBLoader;
using BraneRa;
using LorleVel;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine;
using JALVORO.Engine.Service;
using LorleVel.MVC;
using static LorleVel.UnitTypeDefs;
using RalbeDor;
using System.IO;

namespace JALVORO.Controller
{
    public class ControllerServicePc : ControllerService
    {
        /// <summary>
        /// Hides ControllerService.SyncService with the PC type. This class and its subclasses see
        /// this one; the base class's code still sees the starter.
        /// </summary>
        public new SyncService? SyncService {
            get { return SyncServiceBase as SyncService; }
        }

        public ControllerServicePc(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {

        }

        /// <summary>
        /// Null when the sync service does not implement ISyncServicePc. HistoryOpen then throws,
        /// and that exception is logged.
        /// </summary>
        public ISyncServicePc? SyncPc { get { return SyncServiceBase as ISyncServicePc; } }

        /// <summary>
        /// Makes this controller's data modules come from the PC provider, which overrides some
        /// base module names.
        /// </summary>
        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase) 
            {return new JalvoroDataProviderPc(this);}

        protected override bool InternalHandleAction(int actionId, object actionParam,
            ref HandleActionResult actionResult)
        {
            try
            {

                if (actionId == ActionId.StatisticMenu)
                {
                    // A null or non-string parameter makes menuItemName.Equals throw inside
                    // HandleMenuItemClick. It is caught there and gives false.
                    return HandleMenuItemClick(actionParam as string);
                }
                else if (ActionId.ShowMessage == actionId)
                {
                    HandleActionResult? mess = actionParam as HandleActionResult;
                    // A null result or an empty message shows nothing but still counts as handled.
                    if (null != mess && !string.IsNullOrEmpty(mess.Message))
                        ViewGenerator.ShowMessage(mess.Message, "Meldung", mess.MessageTyp);
                    return true;
                }
                else if (ActionId.LoadTerminData == actionId)
                {
                    // The dialog's own result becomes the handled flag.
                    return ViewGenerator.CreateView(this, ViewIdCustDefs.LoadTerminData).ShowDlg();
                }
                else if (ActionId.HistoryOpen == actionId)
                {
                    SyncPc.PcTasks.LoadHistory(actionParam as TwoDates);
                    return true;
                }
                else if (ActionId.SettingUpdate == actionId)
                {
                    SyncService?.Stop();
                    return true;
                }
                else if (ActionId.SettingsOpen == actionId)
                {
                    // Timer is paused while the modal settings dialog is open so syncing does not
                    // run while settings are edited.
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.Settings).ShowDlg();
                    SyncService?.StartStopTimer(true);
                    return true;
                }
                else if (5000 == actionId)
                {
                    ViewGenerator.CreateView(this, ViewIdCustDefs.History)?.ShowDlg();
                    return true;
                }
                else if (ActionId.DeviceOpen == actionId)
                {
                    // The parameter is stored on the controller before the device view is created.
                    base.ExchangeObject = actionParam;
                    ViewGenerator.CreateView(this, ViewIdCustDefs.DeviceView)?.ShowDlg();
                    return true;
                }
                else if (ActionId.AktivatePdfEdit == actionId)
                {
                    ViewGenerator.StartExternal(actionId, actionParam);
                    return true;
                }
                else if (ActionId.DataPumpRun == actionId)
                {
                    ViewGenerator.StartExternal(actionId, actionParam);
                    return true;
                }
                else if (ActionId.NewDatabaseExists == actionId)
                {
                    ViewGenerator.ShowMessage("Es ist eine neue Datenbank vorhanden.\n" +
                        "Bitte schließen Sie Winchim um die Datenbank umzustellen", "Neue Datenbank", MessageTyp.Information);
                    return true;
                }
                else if (ActionId.AddPdfVorlage == actionId)
                {
                        // Copy failures are logged here and return false without reaching the
                        // outer catch.
                        try
                        {
                            // The cast throws when the configuration does not implement
                            // IPdfConfiguration; the inner catch logs it.
                            string? pdfPath = ((IPdfConfiguration)DevInfo.Config).PdfVorlagenPath;
                            string? file = actionParam?.ToString();
                            // Only the file name is kept: a source "in/Form.pdf" is copied to
                            // PdfVorlagenPath/Form.pdf. An existing file of that name is
                            // overwritten.
                            string? dest = Path.Combine(pdfPath, Path.GetFileName(file));
                            File.Copy(file, dest, true);
                            return true;
                        }
                        catch (Exception ex)
                        {
                            ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
                        }
                        return false;
                }
                else
                    return base.InternalHandleAction(actionId, actionParam, ref actionResult);

            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
            }

            return false;
        }

        /// <summary>
        /// Handles the PC menu names. Every dialog except menTagLaden pauses the sync timer first.
        /// Returns true only for a recognised name that did not throw.
        /// </summary>
        protected virtual bool HandleMenuItemClick(string menuItemName)
        {
            try
            {
                if (menuItemName.Equals("menTagLaden"))
                {
                    ViewGenerator.CreateView(this, ViewIdCustDefs.LoadTerminData).ShowDlg();
                }
                else if (menuItemName.Equals("menNewDevice"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.AddDevice).ShowDlg();
                }
                else if (menuItemName.Equals("menNeuesJahr"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.NewYear).ShowDlg();
                }
                else if (menuItemName.Equals("menChangeDeviceName"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.ChangeDeviceName).ShowDlg();
                }
                else if (menuItemName.Equals("menDevicesDelete"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.RemoveDevice).ShowDlg();
                }
                else if (menuItemName.Equals("menPDFVorlagen"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.BrowsePdfVorlagen).ShowDlg();
                }
                else if (menuItemName.Equals("menPDFVerwalten"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.ListPdfVorlagen).ShowDlg();
                }
                else if (menuItemName.Equals("menWordVorlagen"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewIdCustDefs.BrowseFormularVorlagen).ShowDlg();
                }
                else if (menuItemName.Equals("menOpenFillPdf"))
                {
                    // Starts the PDF editor as an external process with no parameter.
                    ViewGenerator.StartExternal(ExternalProcId.PdfEdit, null);
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
                // A failing item returns false, and the finally block below still runs.
                return false;
            }
            finally
            {
                // The timer paused for a dialog runs again once the dialog is closed, whatever it did.
                SyncService?.StartStopTimer(true);
            }

            return true;
        }
    }

}
