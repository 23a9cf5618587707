/*
 * Builds the sync service window in code: a menu strip, a split view with the device list and the
 * status log, and a status strip. Menu items made by Menu share MenuClick, which passes the item's
 * Name to the controller as StatisticMenu; a few items call their own action directly. Updates
 * from StatusEventHandler and from controller notifications go through OnUi, which runs them on
 * the UI thread. The log list is kept to at most MAX_LOGLINES rows, both when it is reloaded and
 * when lines are added live.
 */
using JALVORO.BaseClasses;
using JALVORO.Controller;
using JALVORO.Engine;
using LorleVel;
using MeldaVex.DBLoader;

namespace JALVORO.View;

/// <summary>
/// The window of the sync service: its menus go to the controller as StatisticMenu with the item's
/// name; it lists the devices and shows the sync state and the status log the service reports.
/// </summary>
public class FormJalvoroService : SharedViews.FormBase
{
    private const int MAX_LOGLINES = 1000;
    private readonly SyncServiceStarter service;
    private readonly ListView lvDevices = NewList(("Gerät", 110), ("Typ", 70), ("Letzter Sync", 115));
    private readonly ListView lvLog = NewList(("Zeit", 115), ("Gerät", 90), ("Meldung", 520));
    private readonly ToolStripStatusLabel lblState = new("Sync ruhend");
    private readonly ToolStripStatusLabel lblProgress = new() { Spring = true, TextAlign = ContentAlignment.MiddleLeft };

    public FormJalvoroService(ControllerBase contr, SyncServiceStarter service) : base(contr)
    {
        this.service = service;
        Text = "JALVORO Synchronisation";
        ClientSize = new Size(1000, 560);
        var menu = new MenuStrip();
        // The controller gets the Name strings, not the captions, so renaming an item changes the
        // action it triggers.
        menu.Items.Add(Menu("Synchronisation", ("menSyncStarten", "Sync starten"), ("menSyncStop", "Sync anhalten"), ("menNichtGesendet", "Nicht bestätigte Daten neu senden"),
            ("menTagLaden", "Tag laden ..."), ("menRewriteArbeitsStatus", "Erledigungsstatus aktualisieren"), ("menVorjahrestermine", "Vorjahrestermine übertragen")));
        menu.Items.Add(Menu("Geräte", ("menNewDevice", "Neues Gerät ..."), ("menChangeDeviceName", "Gerät umbenennen ..."), ("menDevicesDelete", "Geräte löschen ..."),
            ("menNeuesJahr", "Neues Jahr ...")));
        ((ToolStripMenuItem)menu.Items[1]).DropDownItems.Add(Item("menDeviceSettings", "Geräteeinstellungen ...", (_, _) => OpenDevice()));
        menu.Items.Add(Menu("Vorlagen", ("menPDFVorlagen", "PDF-Vorlage hinzufügen ..."), ("menPDFVerwalten", "PDF-Vorlagen verwalten ..."),
            ("menWordVorlagen", "Word-Vorlagen ..."), ("menOpenFillPdf", "FillPdf öffnen")));
        menu.Items.Add(new ToolStripMenuItem("Extras", null,
            Item("menEinstellungen", "Einstellungen ...", (_, _) => Ctrl.HandleAction(ActionId.SettingsOpen, null)),
            Item("menVerlauf", "Verlauf ...", (_, _) => Ctrl.HandleAction(5000, null)),
            Item("menDatenpumpe", "Datenpumpe starten", (_, _) => Ctrl.HandleAction(ActionId.DataPumpRun, null))));
        var cancel = new ToolStripButton("Abbrechen") { Name = "menuBtnCancel", Alignment = ToolStripItemAlignment.Right };
        // The cancel button shares MenuClick, so "menuBtnCancel" also reaches the controller by
        // name.
        cancel.Click += MenuClick;
        menu.Items.Add(cancel);

        var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
        split.Panel1.Controls.Add(lvDevices);
        split.Panel2.Controls.Add(lvLog);
        lvDevices.DoubleClick += (_, _) => OpenDevice();
        var status = new StatusStrip();
        status.Items.AddRange([lblState, lblProgress]);
        // WinForms docks the last-added control first. The menu and status strips take their
        // edges, and the split container fills what is left.
        Controls.AddRange([split, status, menu]);
        MainMenuStrip = menu;

        // Without a StatusEventHandler, the log changes only on LogEntriesChanged reloads.
        if (Ctrl.DataProvider?.GetDataModul("StatusEventHandler") is StatusEventHandler sh)
            sh.StatusChanged += ShStatusChanged;
        Load += (_, _) =>
        {
            split.SplitterDistance = 300;
            LoadDevices();
            LoadLog();
        };
        // Closing the window also stops the sync service.
        FormClosing += (_, _) => service?.Stop();
    }

    private static ListView NewList(params (string Text, int Width)[] columns)
    {
        var lv = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false };
        foreach (var (text, width) in columns) lv.Columns.Add(text, width);
        return lv;
    }

    private ToolStripMenuItem Menu(string text, params (string Name, string Text)[] items) =>
        new(text, null, items.Select(p => (ToolStripItem)Item(p.Name, p.Text, MenuClick)).ToArray());

    private static ToolStripMenuItem Item(string name, string text, EventHandler click) => new(text, null, click) { Name = name };

    private void MenuClick(object sender, EventArgs e)
    {
        var name = ((ToolStripItem)sender).Name;
        // The label changes only when the controller reports success for stop or cancel.
        if (Ctrl.HandleAction(ActionId.StatisticMenu, name) && (name == "menSyncStop" || name == "menuBtnCancel"))
            lblState.Text = "Sync angehalten";
    }

    private void OpenDevice()
    {
        // Acts only when exactly one row is selected, and passes the device name from the first
        // column.
        if (lvDevices.SelectedItems.Count == 1)
            Ctrl.HandleAction(ActionId.DeviceOpen, lvDevices.SelectedItems[0].Text);
    }

    private void LoadDevices()
    {
        lvDevices.Items.Clear();
        var anwender = (Ctrl as DbController)?.DevInfo?.DbLoader?.Anwender;
        if (anwender == null) return;
        // Only clients are listed. "(gesperrt)" is added only to the Windows text, and an empty
        // cell shows when there is no last sync.
        foreach (var a in anwender.Where(p => p.IsClient))
            lvDevices.Items.Add(new ListViewItem([a.Name, a.IsAndroidClient ? "Android" : "Windows" + (a.IsSuspended ? " (gesperrt)" : ""), a.Lastsync?.ToString("dd.MM.yyyy HH:mm") ?? ""]));
    }

    private void LoadLog()
    {
        lvLog.BeginUpdate();
        lvLog.Items.Clear();
        // Entries with an empty Bearbeitung are dropped, and only the newest remain: from 1200
        // entries, Skip drops the first 200.
        var entries = (service?.Logging?.Entries ?? []).ToList().Where(p => !string.IsNullOrEmpty(p.Bearbeitung)).ToList();
        foreach (var entry in entries.Skip(Math.Max(0, entries.Count - MAX_LOGLINES)))
            lvLog.Items.Add(new ListViewItem([entry.Uhrzeit.ToString("dd.MM.yyyy HH:mm:ss"), entry.ClientName, entry.ToString()]));
        lvLog.EndUpdate();
        if (lvLog.Items.Count > 0) lvLog.EnsureVisible(lvLog.Items.Count - 1);
    }

    private void OnUi(Action action)
    {
        // Does nothing once the form is disposed or before its handle exists; off the UI thread
        // the action is posted with BeginInvoke.
        if (IsDisposed || !IsHandleCreated) return;
        if (InvokeRequired) BeginInvoke(action);
        else action();
    }

    private void ShStatusChanged(object sender, StatusChangedEventArgs e)
    {
        OnUi(() =>
        {
            // Ids of 2000 and up (such as 2003 from the database request) and empty messages
            // update only the progress label, not the log.
            if (e.MessId >= 2000 || string.IsNullOrEmpty(e.Message))
            {
                lblProgress.Text = e.ClientName + " " + e.Message;
                return;
            }
            lvLog.Items.Add(new ListViewItem([(e.Uhrzeit ?? DateTime.Now).ToString("dd.MM.yyyy HH:mm:ss"), e.ClientName, e.Message]));
            // Removes the oldest row for each one added beyond the cap.
            if (lvLog.Items.Count > MAX_LOGLINES) lvLog.Items.RemoveAt(0);
            lvLog.EnsureVisible(lvLog.Items.Count - 1);
        });
    }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
        base.ControllerOnNotifyChange(sender, e);
        switch (e.ChangeId)
        {
            case UnitTypeDefs.SRV_NOTIFY:
                OnUi(() => lblState.Text = e.Parameter?.ToString());
                break;
            case DataChange.LogEntriesChanged:
                OnUi(LoadLog);
                break;
            case DataChange.DevicesChanged:
            case 1046:
                // The device list reloads on DevicesChanged and on change id 1046.
                OnUi(LoadDevices);
                break;
        }
    }
}
