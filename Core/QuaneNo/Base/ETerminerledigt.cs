/*
 * Adds derived timing, posting hooks and keyed string access to the record. Arbeitsbeginn is
 * derived from Datum minus Zeit minutes, and setting it makes BerechneZeit turn it back into Zeit,
 * a step repeated before each post. After a post on a mobile database, the linked Aufgaben row is
 * updated through the same transaction object. Names written as #key or "#key" are routed to a
 * StringFeldHandler over this record, which is rebuilt whenever Stringfeld changes.
 */
using System;
using System.Data;
using System.Reflection;
using LorleVel;
using MeldaVex.DBConnection;

// ReSharper disable once CheckNamespace
namespace QuaneNo.Base;
public partial class ETerminerledigt : RecordId, IStringFeldRecord, IRecChangeInfo, IHasPartei, IRecTerminErledigt, IRecObjekt, ISelectable, ITermin
{
    private DateTime? arbeitsbeginn;

    /// <summary>
    /// Returns the cached start whenever one exists, even if Datum or Zeit changed since. With
    /// Datum or Zeit null it returns Datum without caching. Example: Datum at 14:30 with Zeit 90
    /// gives 13:00, which is then cached.
    /// </summary>
    public DateTime? Arbeitsbeginn
    {
        get
        {
            if (arbeitsbeginn != null)
                return arbeitsbeginn;
            if (Datum == null || Zeit == null)
                return Datum;
            arbeitsbeginn = ((DateTime)Datum).AddMinutes(-(Zeit ?? 0));
            return arbeitsbeginn;

        }
        set
        {

            try
            {
                arbeitsbeginn = value;
                BerechneZeit();
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Does nothing when either value is null or Datum lies before today's midnight. Seconds are
    /// dropped from Datum, and the start's time of day is placed on Datum's date and moved back a
    /// day if it would be later, so the start stays within a day before Datum. Example: Datum today
    /// at 10:15:30 with a start of 22:00 gives yesterday 22:00 and Zeit 735.
    /// </summary>
    private void BerechneZeit()
    {
        try
        {
            if (Datum == null || arbeitsbeginn == null) return;
            if (Datum < DateTime.Today) return;
            var datum = ((DateTime)Datum).AddSeconds(-((DateTime)Datum).Second);
            var edate = datum.Date + ((DateTime)arbeitsbeginn).TimeOfDay;
            if (edate > datum) edate = edate.AddDays(-1);
            arbeitsbeginn = edate;
            Zeit = Convert.ToInt16(datum.Subtract(edate).TotalMinutes);
        }
        catch
        {

        }
    }

    /// <summary>
    /// Recomputes Zeit first, so a start that was set or read earlier reaches Zeit before the base
    /// class posts.
    /// </summary>
    public override bool DoBeforePost(IWorkingDataTransaction trans)
    {
        BerechneZeit();
        return base.DoBeforePost(trans);
    }

    /// <summary>
    /// A null Datum concatenates as empty, leaving a leading space before Bezeichnung.
    /// </summary>
    public string GetChangeInfo()
    {
        return Datum + " " + Bezeichnung;
    }

    public int? Terminid { get; set; }

    /// <summary>
    /// Alias of Id, so setting it changes the record key.
    /// </summary>
    public int? Erledigtid
    {
        get =>
            Id;
        set =>
            Id = value;
    }

    // ReSharper disable once ConvertToAutoProperty
    public string Anzeige => GetChangeInfo();

    private StringFeldHandler fieldHandler;

    public StringFeldHandler FieldHandler
    {
        get => fieldHandler ?? (fieldHandler = new StringFeldHandler(this));
    }

    /// <summary>
    /// Acts only when Table.DbInfo.Mobile is true; a null Table or DbInfo goes straight to the
    /// base. A null Statusid passes both inequality tests, so only the two listed statuses prevent
    /// the update. FaelligBis becomes Datum plus Periode months through the DATE modifier, so
    /// Periode 3 adds three months. Parameters are filled by index in the order they were added.
    /// </summary>
    public override bool DoAfterPost(IWorkingDataTransaction trans)
    {
        if (Table?.DbInfo?.Mobile != true)
            return base.DoAfterPost(trans);
        if (Aufgabenid != null &&
            Statusid != UnitTypeDefs.BEARBSTATUS_KV &&
            Statusid != UnitTypeDefs.BEARBSTATUS_NZ)
        {
            var cmd = new SqlCommand(
                "UPDATE Aufgaben SET FaelligBis =  DATE(@Letztedurchfuehrung, Periode || ' month') , LetzteDurchfuehrung = @Letztedurchfuehrung WHERE ID=@Aufgabenid");
            cmd.Parameters.Add(new SqlParameterData("@Letztedurchfuehrung", DbType.DateTime));
            cmd.Parameters.Add(new SqlParameterData("@Aufgabenid", DbType.Int32));
            cmd.Parameters[0].Value = Datum;
            cmd.Parameters[1].Value = Aufgabenid;
            cmd.OmitCommandQueue = true;
            trans.ExecuteCommand(cmd, false);
        }

        return base.DoAfterPost(trans);
    }

    /// <summary>
    /// Eigenschaften mit Autogenerate=False werden hier manuell eingetragen. Diese werden außerdem von der
    /// generierten Klasse ausgeschlossen
    /// </summary>

    protected override string SetPropValue(string propName, string oldValue, string newValue, bool changeState)
    {
        // Equal values, and changes that Changed refuses, both return the old value, so the
        // calling setter leaves the field unchanged.
        if (MhFunctions.IsEqual(oldValue, newValue)) return oldValue;
        if (!Changed(propName, newValue, DbType.String, changeState)) return oldValue;
        if (propName == "Stringfeld")
            fieldHandler = new StringFeldHandler(this);
        return newValue;
    }
    /// <summary>
    /// Both "#abc" and #abc read key abc from FieldHandler. Substring(2, Length - 3) strips the
    /// opening quote, the # and the closing quote.
    /// </summary>
    protected override object InternalGetValue(string paramName, PropertyInfo propertyInfo)
    {
        if (paramName.StartsWith("\"#") && paramName.EndsWith("\""))
        {
            return FieldHandler.GetValue(paramName.Substring(2, paramName.Length - 3));
        }
        if (paramName.StartsWith("#")) return FieldHandler.GetValue(paramName.Substring(1));
        return base.InternalGetValue(paramName, propertyInfo);
    }

    protected override void InternalSetValue(string paramName, PropertyInfo propInfo, object value)
    {
        if (string.IsNullOrEmpty(paramName)) return;
        if (paramName.StartsWith("\"#") && paramName.EndsWith("\""))
        {
            FieldHandler.SetValue(paramName.Substring(2, paramName.Length - 3), value?.ToString());
            return;
        }
        // A quoted name also starts with a quote, not "#", so it is fully handled above and
        // never reaches the plain-name branches.
        if (paramName.StartsWith("#"))
        {
            FieldHandler.SetValue(paramName.Substring(1), value?.ToString());
            return;
        }
        if (paramName == "Stringfeld")
        {
            // Stringfeld muss mit den bestehenden Werten gemerget werden
            base.InternalSetValue(paramName, propInfo, FieldHandler.MergeValue(GetValue(paramName), value));
            return;
        }
        base.InternalSetValue(paramName, propInfo, value);
    }

    /// <summary>
    /// Vonzeit, Biszeit and Terminid live only on this object and not in Ditem, so LoadProperty
    /// never fills them.
    /// </summary>
    public short? Vonzeit { get; set; }
    /// <summary>
    /// Ende ist = Termindatum + Biszeit
    /// </summary>
    public short? Biszeit { get; set; }
}//class
