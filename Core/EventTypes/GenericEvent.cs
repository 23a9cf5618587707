using System;

namespace EventTypes
{
  /// <summary>
  /// An appointment as both sides exchange it. Id is the appointment's id (TERMIN.ID) and GoogleId
  /// the calendar event's; Owner is the serial key of the Winchim that made the link. Name is the
  /// person prefix of the title with its colon ("Huber Hans:"), Bezeichnung the whole title, Zeit
  /// the length in minutes. A Fixtermin keeps its time in Datum instead of VonZeit/BisZeit.
  /// </summary>
  public class GenericEvent : IEquatable<GenericEvent>
  {
    public string Id { get; set; }
    public string GoogleId { get; set; }
    public string Owner { get; set; }
    public string Mitarbeiter { get; set; }
    public string Objekt { get; set; }
    public string Name { get; set; }
    public string Bezeichnung { get; set; }
    public string Contents { get; set; }
    public string Location { get; set; }
    public DateTime StartTime { get; set; }
    public short? Zeit { get; set; }
    public bool Fixtermin { get; set; }
    public DateTime? Updated { get; set; }
    public EventStates State { get; set; }
    public bool Sucess { get; set; }

    /// <summary>The same appointment when start and title match, whichever side it came from.</summary>
    public bool Equals(GenericEvent other)
    {
      return other != null && StartTime == other.StartTime && string.Equals(Bezeichnung?.Trim(), other.Bezeichnung?.Trim());
    }

    public override bool Equals(object obj) => Equals(obj as GenericEvent);

    public override int GetHashCode() => StartTime.GetHashCode() ^ (Bezeichnung?.Trim().GetHashCode() ?? 0);

    public override string ToString() => StartTime.ToString(Fixtermin ? "dd.MM.yy" : "dd.MM.yy HH:mm") + " " + Bezeichnung;
  }
}
