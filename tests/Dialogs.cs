namespace Tests;

/// <summary>Answers the dialogs a modal loop of the code shows, from within that loop.</summary>
public static class Dialogs
{
  /// <summary>While a modal dialog runs, hands the first visible form that matches to <paramref name="act"/>, once.</summary>
  public static void WhenShown(Func<Form, bool> match, Action<Form> act)
  {
    var timer = new System.Windows.Forms.Timer { Interval = 100 };
    timer.Tick += (s, e) =>
    {
      var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
      if (form == null)
        return;
      timer.Stop();
      act(form);
    };
    timer.Start();
  }
}
