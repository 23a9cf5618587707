/*
 * Wraps one row of the VwPartei view as an entity whose state lives entirely in a lazily created
 * DiVwPartei data item. Database reads flow through LoadProperty, which writes column values
 * straight into that item. Code that edits the entity goes through the property setters, each of
 * which routes the new value through SetPropValue before storing it. The base class reaches the
 * item through the CreateDataItem, GetData and Id hooks, so Ditem is usable as soon as it is first
 * read. A few read-only properties combine name and address parts into display strings on every
 * access.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
  /// <summary>
  /// Entity für die View VwPartei.
  /// </summary>
  public class EVwPartei : RecordId, IRecAnschrift
  {
    /// <summary>
    /// Backing store for Ditem; it stays null until the first access, after which the same instance
    /// holds every value of this entity.
    /// </summary>
    private DiVwPartei ditem;
  
		/// <summary>
		/// Puts the last name first, then the first name and the title, joined with single spaces.
		/// Null parts concatenate as empty and Trim only strips the ends, so Name1 "Huber", Vorname
		/// "Anna" and Titel null give "Huber Anna".
		/// </summary>
		public string Suchname => (Name1 + " " + Vorname + " " + Titel).Trim();
		/// <summary>
		/// Puts the title before the first name; with Titel null and Vorname "Anna" the leading
		/// space is trimmed away, giving "Anna".
		/// </summary>
		public string TitelVorname => (Titel + " " + Vorname).Trim();
		/// <summary>
		/// A non-null Titelname wins even when it trims to an empty string; only a null Titelname
		/// falls back to title, first name and Name1, in that order.
		/// </summary>
		public string Name => Titelname?.Trim() ?? (Titel + " " + Vorname + " " + Name1).Trim();
		/// <summary>
		/// A non-null Anschrift is returned unchanged. Otherwise the street, a space, the house
		/// number and its text suffix are joined, so Strasse "Hauptstraße", Hnr 12 and Hnrtxt "a"
		/// give "Hauptstraße 12a", and a null Hnr contributes nothing.
		/// </summary>
		public string Adresse => Anschrift ?? (Strasse + " " + ((Hnr?.ToString()) ?? "") + Hnrtxt).Trim();

		public DiVwPartei Ditem
    {
      // Creates the item on first read via CreateDataItem and caches it in ditem, so every later
      // access, including those made by the base class, sees the same instance.
      get  => ditem ?? (ditem = CreateDataItem() as DiVwPartei); 
    
    }

    /// <summary>
    /// Returns a new, empty item on every call; only the Ditem getter stores the result in ditem,
    /// so a separate direct call yields an instance this entity does not keep.
    /// </summary>
    protected override DiBase CreateDataItem()
    {
      return new DiVwPartei();     
    }
  
    /// <summary>
    /// Exposes the data item to callers asking for a specific type; the as cast yields null when
    /// DiVwPartei cannot be viewed as T.
    /// </summary>
    public override T GetData<T>()
    {
      return (Ditem as T);
    }

    /// <summary>
    /// The base class's identifier is read from and written to Ditem.Id, so the key lives in the
    /// same item as the view columns.
    /// </summary>
    protected override int? IdGetter()                 
    {
      return Ditem.Id;
    }

    protected override void IdSetter(int? value)
    {
      Ditem.Id = value;
    }

		/// <summary>
		/// The base constructor runs first, then the first Ditem access here creates the item. The
		/// three id fields are given 0 rather than null, both flags are set to false and the listed
		/// strings to null. Fields not listed keep whatever the new item holds.
		/// </summary>
		public EVwPartei() : base()
		{
			Ditem.Objekt = null;
			Ditem.Parteiid = 0;
			Ditem.Wgsnr = null;
			Ditem.Kehrkarte = false;
			Ditem.Parteinameaufrechnung = false;
			Ditem.Name1 = null;
			Ditem.Adresseid = 0;
			Ditem.Strasse = null;
			Ditem.Ortid = 0;
			Ditem.Plz = null;
			Ditem.Ort = null;
			Ditem.Staat = null;
		}

		/// <summary>
		/// Each property below follows one pattern. The getter reads Ditem directly. The setter
		/// passes the property name, the current value and the new value to SetPropValue and stores
		/// whatever that call returns, so any change handling belongs to that base method.
		/// </summary>
		public string Objekt 
		{
			get  => Ditem.Objekt; 
			set  => Ditem.Objekt= SetPropValue("Objekt", Ditem.Objekt, value, true); 
		}

		public int? Parteiid 
		{
			get  => Ditem.Parteiid; 
			set  => Ditem.Parteiid= SetPropValue("Parteiid", Ditem.Parteiid, value, true); 
		}

		public string Stiege 
		{
			get  => Ditem.Stiege; 
			set  => Ditem.Stiege= SetPropValue("Stiege", Ditem.Stiege, value, true); 
		}

		public string Geschoss 
		{
			get  => Ditem.Geschoss; 
			set  => Ditem.Geschoss= SetPropValue("Geschoss", Ditem.Geschoss, value, true); 
		}

		public string Wgsnr 
		{
			get  => Ditem.Wgsnr; 
			set  => Ditem.Wgsnr= SetPropValue("Wgsnr", Ditem.Wgsnr, value, true); 
		}

		public short? Lfdnr 
		{
			get  => Ditem.Lfdnr; 
			set  => Ditem.Lfdnr= SetPropValue("Lfdnr", Ditem.Lfdnr, value, true); 
		}

		public bool Kehrkarte 
		{
			get  => Ditem.Kehrkarte; 
			set  => Ditem.Kehrkarte= SetPropValue("Kehrkarte", Ditem.Kehrkarte, value, true); 
		}

		public string Objekttyp 
		{
			get  => Ditem.Objekttyp; 
			set  => Ditem.Objekttyp= SetPropValue("Objekttyp", Ditem.Objekttyp, value, true); 
		}

		public string Freitext 
		{
			get  => Ditem.Freitext; 
			set  => Ditem.Freitext= SetPropValue("Freitext", Ditem.Freitext, value, true); 
		}

		public bool Parteinameaufrechnung 
		{
			get  => Ditem.Parteinameaufrechnung; 
			set  => Ditem.Parteinameaufrechnung= SetPropValue("Parteinameaufrechnung", Ditem.Parteinameaufrechnung, value, true); 
		}

		public int? Gwz1 
		{
			get  => Ditem.Gwz1; 
			set  => Ditem.Gwz1= SetPropValue("Gwz1", Ditem.Gwz1, value, true); 
		}

		public int? Gwz2 
		{
			get  => Ditem.Gwz2; 
			set  => Ditem.Gwz2= SetPropValue("Gwz2", Ditem.Gwz2, value, true); 
		}

		public int? Gwz3 
		{
			get  => Ditem.Gwz3; 
			set  => Ditem.Gwz3= SetPropValue("Gwz3", Ditem.Gwz3, value, true); 
		}

		/// <summary>
		/// Titelname feeds Name: setting it to any non-null value, even an empty string, makes Name
		/// ignore Titel, Vorname and Name1.
		/// </summary>
		public string Titelname 
		{
			get  => Ditem.Titelname; 
			set  => Ditem.Titelname= SetPropValue("Titelname", Ditem.Titelname, value, true); 
		}

		public string Name1 
		{
			get  => Ditem.Name1; 
			set  => Ditem.Name1= SetPropValue("Name1", Ditem.Name1, value, true); 
		}

		public string Name2 
		{
			get  => Ditem.Name2; 
			set  => Ditem.Name2= SetPropValue("Name2", Ditem.Name2, value, true); 
		}

		public string Name3 
		{
			get  => Ditem.Name3; 
			set  => Ditem.Name3= SetPropValue("Name3", Ditem.Name3, value, true); 
		}

		public string Vorname 
		{
			get  => Ditem.Vorname; 
			set  => Ditem.Vorname= SetPropValue("Vorname", Ditem.Vorname, value, true); 
		}

		public string Titel 
		{
			get  => Ditem.Titel; 
			set  => Ditem.Titel= SetPropValue("Titel", Ditem.Titel, value, true); 
		}

		public string Anrede 
		{
			get  => Ditem.Anrede; 
			set  => Ditem.Anrede= SetPropValue("Anrede", Ditem.Anrede, value, true); 
		}

		/// <summary>
		/// Adresseid, like Parteiid and Ortid, starts at 0 from the constructor, not null, so a
		/// fresh entity reports 0 here until a value is loaded or set.
		/// </summary>
		public int? Adresseid 
		{
			get  => Ditem.Adresseid; 
			set  => Ditem.Adresseid= SetPropValue("Adresseid", Ditem.Adresseid, value, true); 
		}

		public string Tel1 
		{
			get  => Ditem.Tel1; 
			set  => Ditem.Tel1= SetPropValue("Tel1", Ditem.Tel1, value, true); 
		}

		public string Tel2 
		{
			get  => Ditem.Tel2; 
			set  => Ditem.Tel2= SetPropValue("Tel2", Ditem.Tel2, value, true); 
		}

		public string Tel3 
		{
			get  => Ditem.Tel3; 
			set  => Ditem.Tel3= SetPropValue("Tel3", Ditem.Tel3, value, true); 
		}

		public string Email 
		{
			get  => Ditem.Email; 
			set  => Ditem.Email= SetPropValue("Email", Ditem.Email, value, true); 
		}

		public string Email2 
		{
			get  => Ditem.Email2; 
			set  => Ditem.Email2= SetPropValue("Email2", Ditem.Email2, value, true); 
		}

		public string Fax 
		{
			get  => Ditem.Fax; 
			set  => Ditem.Fax= SetPropValue("Fax", Ditem.Fax, value, true); 
		}

		public string Www 
		{
			get  => Ditem.Www; 
			set  => Ditem.Www= SetPropValue("Www", Ditem.Www, value, true); 
		}

		public short? Smsindex 
		{
			get  => Ditem.Smsindex; 
			set  => Ditem.Smsindex= SetPropValue("Smsindex", Ditem.Smsindex, value, true); 
		}

		public short? Emailpermission 
		{
			get  => Ditem.Emailpermission; 
			set  => Ditem.Emailpermission= SetPropValue("Emailpermission", Ditem.Emailpermission, value, true); 
		}

		public string Strasse 
		{
			get  => Ditem.Strasse; 
			set  => Ditem.Strasse= SetPropValue("Strasse", Ditem.Strasse, value, true); 
		}

		public string Gebiet 
		{
			get  => Ditem.Gebiet; 
			set  => Ditem.Gebiet= SetPropValue("Gebiet", Ditem.Gebiet, value, true); 
		}

		public int? Strassenkennziffer 
		{
			get  => Ditem.Strassenkennziffer; 
			set  => Ditem.Strassenkennziffer= SetPropValue("Strassenkennziffer", Ditem.Strassenkennziffer, value, true); 
		}

		/// <summary>
		/// Hnr and Hnrtxt are combined by Adresse only while Anschrift is null.
		/// </summary>
		public short? Hnr 
		{
			get  => Ditem.Hnr; 
			set  => Ditem.Hnr= SetPropValue("Hnr", Ditem.Hnr, value, true); 
		}

		public string Hnrtxt 
		{
			get  => Ditem.Hnrtxt; 
			set  => Ditem.Hnrtxt= SetPropValue("Hnrtxt", Ditem.Hnrtxt, value, true); 
		}

		public string Hausnr 
		{
			get  => Ditem.Hausnr; 
			set  => Ditem.Hausnr= SetPropValue("Hausnr", Ditem.Hausnr, value, true); 
		}

		/// <summary>
		/// Setting Anschrift to any non-null value makes Adresse return it verbatim instead of
		/// building the street line.
		/// </summary>
		public string Anschrift 
		{
			get  => Ditem.Anschrift; 
			set  => Ditem.Anschrift= SetPropValue("Anschrift", Ditem.Anschrift, value, true); 
		}

		public int? Ortid 
		{
			get  => Ditem.Ortid; 
			set  => Ditem.Ortid= SetPropValue("Ortid", Ditem.Ortid, value, true); 
		}

		public string Plz 
		{
			get  => Ditem.Plz; 
			set  => Ditem.Plz= SetPropValue("Plz", Ditem.Plz, value, true); 
		}

		public string Ort 
		{
			get  => Ditem.Ort; 
			set  => Ditem.Ort= SetPropValue("Ort", Ditem.Ort, value, true); 
		}

		public string Staat 
		{
			get  => Ditem.Staat; 
			set  => Ditem.Staat= SetPropValue("Staat", Ditem.Staat, value, true); 
		}

		public string Bezirk 
		{
			get  => Ditem.Bezirk; 
			set  => Ditem.Bezirk= SetPropValue("Bezirk", Ditem.Bezirk, value, true); 
		}

		public int? Gemeindenr 
		{
			get  => Ditem.Gemeindenr; 
			set  => Ditem.Gemeindenr= SetPropValue("Gemeindenr", Ditem.Gemeindenr, value, true); 
		}

		public string Vorwahl 
		{
			get  => Ditem.Vorwahl; 
			set  => Ditem.Vorwahl= SetPropValue("Vorwahl", Ditem.Vorwahl, value, true); 
		}

		public int? Ortkennziffer 
		{
			get  => Ditem.Ortkennziffer; 
			set  => Ditem.Ortkennziffer= SetPropValue("Ortkennziffer", Ditem.Ortkennziffer, value, true); 
		}

		/// <summary>
		/// Maps one reader column to a field. The name is passed through CheckPrefix and compared
		/// against upper-case column names. A match writes the value straight into Ditem and
		/// returns true. These writes skip the property setters and therefore never pass through
		/// SetPropValue.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
    
      switch (CheckPrefix(propName))
      {
        case "OBJEKT": 
          // Each column uses the reader helper that matches its field's type: string, int, short
          // (Lfdnr, Smsindex, Emailpermission, Hnr) or bool (Kehrkarte, Parteinameaufrechnung).
          Ditem.Objekt = reader.ReadStringValue(index);
          return true;
        case "PARTEIID": 
          Ditem.Parteiid = reader.ReadIntValue(index);
          return true;
        case "STIEGE": 
          Ditem.Stiege = reader.ReadStringValue(index);
          return true;
        case "GESCHOSS": 
          Ditem.Geschoss = reader.ReadStringValue(index);
          return true;
        case "WGSNR": 
          Ditem.Wgsnr = reader.ReadStringValue(index);
          return true;
        case "LFDNR": 
          Ditem.Lfdnr = reader.ReadShortValue(index);
          return true;
        case "KEHRKARTE": 
          Ditem.Kehrkarte = reader.ReadBoolValue(index);
          return true;
        case "OBJEKTTYP": 
          Ditem.Objekttyp = reader.ReadStringValue(index);
          return true;
        case "FREITEXT": 
          Ditem.Freitext = reader.ReadStringValue(index);
          return true;
        case "PARTEINAMEAUFRECHNUNG": 
          Ditem.Parteinameaufrechnung = reader.ReadBoolValue(index);
          return true;
        case "GWZ1": 
          Ditem.Gwz1 = reader.ReadIntValue(index);
          return true;
        case "GWZ2": 
          Ditem.Gwz2 = reader.ReadIntValue(index);
          return true;
        case "GWZ3": 
          Ditem.Gwz3 = reader.ReadIntValue(index);
          return true;
        case "TITELNAME": 
          Ditem.Titelname = reader.ReadStringValue(index);
          return true;
        case "NAME1": 
          Ditem.Name1 = reader.ReadStringValue(index);
          return true;
        case "NAME2": 
          Ditem.Name2 = reader.ReadStringValue(index);
          return true;
        case "NAME3": 
          Ditem.Name3 = reader.ReadStringValue(index);
          return true;
        case "VORNAME": 
          Ditem.Vorname = reader.ReadStringValue(index);
          return true;
        case "TITEL": 
          Ditem.Titel = reader.ReadStringValue(index);
          return true;
        case "ANREDE": 
          Ditem.Anrede = reader.ReadStringValue(index);
          return true;
        case "ADRESSEID": 
          Ditem.Adresseid = reader.ReadIntValue(index);
          return true;
        case "TEL1": 
          Ditem.Tel1 = reader.ReadStringValue(index);
          return true;
        case "TEL2": 
          Ditem.Tel2 = reader.ReadStringValue(index);
          return true;
        case "TEL3": 
          Ditem.Tel3 = reader.ReadStringValue(index);
          return true;
        case "EMAIL": 
          Ditem.Email = reader.ReadStringValue(index);
          return true;
        case "EMAIL2": 
          Ditem.Email2 = reader.ReadStringValue(index);
          return true;
        case "FAX": 
          Ditem.Fax = reader.ReadStringValue(index);
          return true;
        case "WWW": 
          Ditem.Www = reader.ReadStringValue(index);
          return true;
        case "SMSINDEX": 
          Ditem.Smsindex = reader.ReadShortValue(index);
          return true;
        case "EMAILPERMISSION": 
          Ditem.Emailpermission = reader.ReadShortValue(index);
          return true;
        case "STRASSE": 
          Ditem.Strasse = reader.ReadStringValue(index);
          return true;
        case "GEBIET": 
          Ditem.Gebiet = reader.ReadStringValue(index);
          return true;
        case "STRASSENKENNZIFFER": 
          Ditem.Strassenkennziffer = reader.ReadIntValue(index);
          return true;
        case "HNR": 
          Ditem.Hnr = reader.ReadShortValue(index);
          return true;
        case "HNRTXT": 
          Ditem.Hnrtxt = reader.ReadStringValue(index);
          return true;
        case "HAUSNR": 
          Ditem.Hausnr = reader.ReadStringValue(index);
          return true;
        case "ANSCHRIFT": 
          // When this read yields a non-null string, Adresse returns it instead of composing
          // street and house number.
          Ditem.Anschrift = reader.ReadStringValue(index);
          return true;
        case "ORTID": 
          Ditem.Ortid = reader.ReadIntValue(index);
          return true;
        case "PLZ": 
          Ditem.Plz = reader.ReadStringValue(index);
          return true;
        case "ORT": 
          Ditem.Ort = reader.ReadStringValue(index);
          return true;
        case "STAAT": 
          Ditem.Staat = reader.ReadStringValue(index);
          return true;
        case "BEZIRK": 
          Ditem.Bezirk = reader.ReadStringValue(index);
          return true;
        case "GEMEINDENR": 
          Ditem.Gemeindenr = reader.ReadIntValue(index);
          return true;
        case "VORWAHL": 
          Ditem.Vorwahl = reader.ReadStringValue(index);
          return true;
        case "ORTKENNZIFFER": 
          Ditem.Ortkennziffer = reader.ReadIntValue(index);
          return true;
      // Names not matched here are passed to the base implementation, and its result is returned
      // as is.
      default:
        return base.LoadProperty(reader, propName, index);
      }
    }
  }
}
