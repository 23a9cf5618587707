/*
 * Each dialog lays out its rows one below the other: AddRow places a caption and a control at a
 * running vertical offset, and AddButtons has to come after the last row because it sizes the
 * window from that offset. Ok calls the subclass's Apply, which passes the entered values to the
 * controller through HandleAction, and the dialog closes with OK only when Apply returns true. The
 * settings dialog shows the sync interval in seconds, stores it in milliseconds, and forwards only
 * the values that changed.
 */
using JALVORO.BaseClasses;
using JALVORO.Controller;
using LorleVel;
using MeldaVex.DBLoader;

namespace JALVORO.View;

/// <summary>
/// Base of the small service dialogs: a panel of rows (caption, control) with Ok and Abbruch;
/// Ok runs Apply and closes with DialogResult.OK when it succeeds.
/// </summary>
public abstract class FormServiceDialog : SharedViews.FormBase
{
    /// <summary>
    /// Top of the next row in client pixels; each AddRow adds 28, so four rows leave it at 12 + 4 *
    /// 28 = 124.
    /// </summary>
    private int nextTop = 12;

    protected FormServiceDialog(ControllerBase contr, string caption) : base(contr)
    {
        Text = caption;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
    }

    protected T AddRow<T>(string caption, T control) where T : Control
    {
        Controls.Add(new Label { Text = caption, Location = new Point(12, nextTop + 3), Size = new Size(200, 17) });
        control.Location = new Point(215, nextTop);
        control.Width = 130;
        Controls.Add(control);
        nextTop += 28;
        return control;
    }

    protected void AddButtons()
    {
        var ok = new Button { Text = "Ok", Location = new Point(189, nextTop + 8), Size = new Size(75, 23) };
        var cancel = new Button { Text = "Abbruch", Location = new Point(270, nextTop + 8), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
        ok.Click += (_, _) =>
        {
            // When Apply returns false the dialog stays open, so the user can correct the input.
            if (Apply()) DialogResult = DialogResult.OK;
        };
        Controls.AddRange([ok, cancel]);
        AcceptButton = ok;
        CancelButton = cancel;
        // Leaves room for the 23-pixel buttons placed at nextTop + 8 plus a margin; with four rows
        // the height is 124 + 42 = 166.
        ClientSize = new Size(360, nextTop + 42);
    }

    protected abstract bool Apply();
}

/// <summary>
/// The sync settings (jalvoro.xml): changed values go to the controller as SettingsChanged, which
/// sets them and reloads the service's timers; then they are saved.
/// </summary>
public class FormServiceSettings : FormServiceDialog
{
    private readonly ISettings settings;
    private readonly NumericUpDown nudSync, nudGoogle, nudCloud, nudCommit;

    public FormServiceSettings(ControllerBase contr) : base(contr, "Einstellungen")
    {
        // settings is null when the controller is not a DbController, and Value then reads 0 for
        // every field.
        settings = (contr as DbController)?.DevInfo.Config.Settings;
        nudSync = AddRow("Sync-Intervall (Sekunden, 0 = 180)", new NumericUpDown { Maximum = 86400 });
        nudGoogle = AddRow("Google-Sync alle n Sync-Läufe", new NumericUpDown { Maximum = 1000 });
        nudCloud = AddRow("Cloud-Sync-Intervall (Minuten)", new NumericUpDown { Maximum = 100000 });
        nudCommit = AddRow("Commit-Intervall (Datensätze)", new NumericUpDown { Maximum = 100000 });
        AddButtons();
        // The stored value is in milliseconds and the field shows seconds, e.g. 180000 shows as
        // 180; integer division drops any remainder below one second.
        nudSync.Value = Value("MobileTimeIntervall") / 1000;
        nudGoogle.Value = Value("GoogleTimeIntervall");
        nudCloud.Value = Value("CloudTimeIntervall");
        nudCommit.Value = Value("CommitIntervall");
    }

    /// <summary>
    /// A setting that is missing or is not an int reads as 0.
    /// </summary>
    private int Value(string name) => settings?.GetProperty(name) as int? ?? 0;

    protected override bool Apply()
    {
        var changes = new SerializableDict<string, object>();
        void Put(string name, int value)
        {
            // Only values that differ from the stored ones go into the dictionary, so an unchanged
            // dialog sends nothing and saves nothing.
            if (Value(name) != value) changes.Add(name, value);
        }
        Put("MobileTimeIntervall", (int)nudSync.Value * 1000);
        Put("GoogleTimeIntervall", (int)nudGoogle.Value);
        Put("CloudTimeIntervall", (int)nudCloud.Value);
        Put("CommitIntervall", (int)nudCommit.Value);
        // The settings are saved only after the controller accepts the changes, but Apply still
        // returns true, so the dialog closes either way.
        if (changes.Count > 0 && Ctrl.HandleAction(ActionId.SettingsChanged, changes))
            settings.StoreSettings();
        return true;
    }
}

/// <summary>
/// "Tag laden": the devices send the appointments of a day again (ReloadDataByTermin, yyyyMMdd).
/// </summary>
public class FormTagLaden : FormServiceDialog
{
    private readonly DateTimePicker dtpTag;

    public FormTagLaden(ControllerBase contr) : base(contr, "Tag laden")
    {
        dtpTag = AddRow("Termine dieses Tages von den Geräten laden", new DateTimePicker { Format = DateTimePickerFormat.Short });
        AddButtons();
    }

    /// <summary>
    /// The chosen day is sent as an eight-digit yyyyMMdd number, and the time of day is ignored.
    /// </summary>
    protected override bool Apply() => Ctrl.HandleAction(ActionId.ReloadDataByTermin, int.Parse(dtpTag.Value.ToString("yyyyMMdd")));
}

/// <summary>
/// The sync history: the log of a date range is loaded (HistoryOpen) into the service window.
/// </summary>
public class FormHistory : FormServiceDialog
{
    private readonly DateTimePicker dtpVon, dtpBis;

    public FormHistory(ControllerBase contr) : base(contr, "Verlauf")
    {
        dtpVon = AddRow("Von", new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7) });
        dtpBis = AddRow("Bis", new DateTimePicker { Format = DateTimePickerFormat.Short });
        AddButtons();
    }

    /// <summary>
    /// .Date drops the time, so both bounds are midnight of their day; by default the range runs
    /// from a week ago to today.
    /// </summary>
    protected override bool Apply() => Ctrl.HandleAction(ActionId.HistoryOpen, new TwoDates { FirstDate = dtpVon.Value.Date, SecondDate = dtpBis.Value.Date });
}
