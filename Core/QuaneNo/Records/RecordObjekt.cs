/*
 * Holds one object record: it loads fields from a data reader by column name, offers editable
 * properties that check each change through Changed or SetPropValue before storing it, and builds
 * read-only display strings from those fields. LoadProperty is called once per column and writes
 * the fields directly, so loading never runs the change checks. Columns it does not know are
 * passed on to RecordObjektBase. Wunschzeit, LetzteKehrungStr and StiegeGeschossTuer rebuild their
 * text on every read from the current values, and the explicit IRecObjektPreis members forward
 * inherited values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    /// <summary>
    /// Adds address, route, appointment and price columns to RecordObjektBase; IRecObjektPreis is
    /// satisfied partly by the public price properties and partly by the explicit forwarding
    /// members at the end.
    /// </summary>
    public class RecordObjekt : RecordObjektBase, IRecObjektPreis
    {
        /// <summary>
        /// LoadProperty and the setters below fill these backing fields; firma and preisklasse are
        /// not nullable, so LoadProperty reads them with GetInt16 instead of a nullable helper.
        /// </summary>
        private int bewohner;
        private short? biszeit;
        private short firma;
        private string freitext;
        private string geschoss;
        private short? hk;
        private short? lfdnr;
        private string mitarbeiternotiz;
        private string objekttyp;
        private short preisklasse;
        private int? route;
        private string routekurz;
        private string routenname;
        private string stiege;
        private string suchcode;
        private string suchfeld;
        private string vereinbarung;
        private short? vonzeit;
        private string wgsnr;
        private short? wunschtag;
        /// <summary>
        /// messung and mitarbeiter are only ever assigned in LoadProperty, and their public
        /// properties have no setter.
        /// </summary>
        private DateTime? messung;
        private string mitarbeiter;
        /// <summary>
        /// abrMonat, objGebMonat, modus and pauschalbetrag are also only assigned while loading and
        /// are exposed read-only further down.
        /// </summary>
        private short abrMonat;
        private short objGebMonat;
        private short modus;
        private float? pauschalbetrag;
        public string Suchfeld
        {
            get => suchfeld;
            set
            {
                    // The field changes only when the new value differs and Changed, called with
                    // the column name and DbType, returns true; if Changed returns false the old
                    // value stays. Every editable property here that calls Changed follows this
                    // pattern.
                    if (suchfeld != value && Changed("Suchfeld", value, DbType.String, true))
                    {
                        suchfeld = value;
                    }
                }
        }

        public string Suchcode
        {
            get => suchcode;
            set
            {
                    if (suchcode != value && Changed("Suchcode", value, DbType.String, true))
                    {
                        suchcode = value;
                    }
                }
        }

        public string Freitext
        {
            get => freitext;
            set
            {
                    if (freitext != value && Changed("Freitext", value, DbType.String, true))
                    {
                        freitext = value;
                    }
                }
        }

        public string Vereinbarung
        {
            get => vereinbarung;
            set
            {
                    if (vereinbarung != value && Changed("Vereinbarung", value, DbType.String, true))
                    {
                        vereinbarung = value;
                    }
                }
        }

        public string Mitarbeiternotiz
        {
            get => mitarbeiternotiz;
            set
            {
                    if (mitarbeiternotiz != value && Changed("Mitarbeiternotiz", value, DbType.String, true))
                    {
                        mitarbeiternotiz = value;
                    }
                }
        }

        public string Objekttyp
        {
            get => objekttyp;
            set
            {
                    if (objekttyp != value && Changed("Objekttyp", value, DbType.String, true))
                    {
                        objekttyp = value;
                    }
                }
        }

        public short? Vonzeit
        {
            get => vonzeit;
            set
            {
                    if (vonzeit != value && Changed("Vonzeit", value, DbType.Int16, true))
                    {
                        vonzeit = value;
                    }
                }
        }

        public short? Biszeit
        {
            get => biszeit;
            set
            {
                    if (biszeit != value && Changed("Biszeit", value, DbType.Int16, true))
                    {
                        biszeit = value;
                    }
                }
        }

        public short? Wunschtag
        {
            get => wunschtag;
            set
            {
                    if (wunschtag != value && Changed("Wunschtag", value, DbType.Int16, true))
                    {
                        wunschtag = value;
                    }
                }
        }

        public short? Hk
        {
            get => hk;
            set
            {
                    if (hk != value && Changed("Hk", value, DbType.Int16, true))
                    {
                        hk = value;
                    }
                }
        }

        public short? Lfdnr
        {
            get => lfdnr;
            // SetPropValue is given the old and new value and its return value becomes the field,
            // so the property stores whatever it returns; Wgsnr, Stiege and Geschoss use the same
            // form.
            set => lfdnr = SetPropValue("Lfdnr", lfdnr, value, true);
        }

        public string Wgsnr
        {
            get => wgsnr;
            set => wgsnr = SetPropValue("Wgsnr", wgsnr, value, true);
        }

        public string Stiege
        {
            get => stiege;
            set => stiege = SetPropValue("Stiege", stiege, value, true);
        }

        public string Geschoss
        {
            get => geschoss;
            set => geschoss = SetPropValue("Geschoss", geschoss, value, true);
        }

        /// <summary>
        /// Builds the preferred time window from Vonzeit and Biszeit as HHMM numbers: Vonzeit 730
        /// and Biszeit 1615 give "von 07:30 bis 16:15". With only Biszeit the text starts with a
        /// space (" bis 16:15"), and with neither it is empty.
        /// </summary>
        public string Wunschzeit
        {
            get
            {
                string r = "";
                if (Vonzeit.HasValue)
                {
                    // The "0000" format pads to four digits, so 730 becomes "0730" and the two
                    // Substring calls split it into hours "07" and minutes "30".
                    string s = Vonzeit.Value.ToString("0000");
                    r = "von " + s.Substring(0, 2) + ":" + s.Substring(2, 2);
                }

                if (Biszeit.HasValue)
                {
                    string s = Biszeit.Value.ToString("0000");
                    r += " bis " + s.Substring(0, 2) + ":" + s.Substring(2, 2);
                }

                return r;
            }
        }

        public int? Route
        {
            get => route;
            set
            {
                    if (route != value && Changed("Route", value, DbType.Int32, true))
                    {
                        route = value;
                    }
                }
        }

        public string Routekurz
        {
            get => routekurz;
            set
            {
                    if (routekurz != value && Changed("Routekurz", value, DbType.String, true))
                    {
                        routekurz = value;
                    }
                }
        }

        public string Routenname
        {
            get => routenname;
            set
            {
                    if (routenname != value && Changed("Routenname", value, DbType.String, true))
                    {
                        routenname = value;
                    }
                }
        }

        public int Bewohner
        {
            get => bewohner;
            set
            {
                    if (bewohner != value && Changed("Bewohner", value, DbType.Int32, true))
                    {
                        bewohner = value;
                    }
                }
        }

        public DateTime? Messung => messung;
        public string Mitarbeiter => mitarbeiter;

        /// <summary>
        /// For the four handled status values, returns Letztekehrung formatted as dd.MM.yyyy,
        /// either bare for OK or after a "KV: ", "NZ: " or "KK: " prefix.
        /// </summary>
        public string LetzteKehrungStr
        {
            get
            {
                if (Statusid != null)
                {
                    switch (Statusid.GetValueOrDefault())
                    {
                        case UnitTypeDefs.BEARBSTATUS_OK: return Letztekehrung.ToFormatString("dd.MM.yyyy");
                        case UnitTypeDefs.BEARBSTATUS_KV: return "KV: " + Letztekehrung.ToFormatString("dd.MM.yyyy");
                        case UnitTypeDefs.BEARBSTATUS_NZ: return "NZ: " + Letztekehrung.ToFormatString("dd.MM.yyyy");
                        case UnitTypeDefs.BEARBSTATUS_KK: return "KK: " + Letztekehrung.ToFormatString("dd.MM.yyyy");
                    }
                }

                // A null Statusid or any other status gives ten spaces, a fixed-width blank,
                // instead of an empty string.
                return "          ";
            }
        }

        public string StiegeGeschossTuer
        {
            get
            {
                // Stiege "2", Geschoss "3", Wgsnr "12" gives "2/3/12". With an empty Stiege and
                // Geschoss "EG" it gives "EG/12". If both are empty, only Wgsnr is returned.
                string r = string.IsNullOrEmpty(Stiege) ? Geschoss : Stiege + "/" + Geschoss;
                if (!string.IsNullOrEmpty(r))
                {
                    return r + "/" + Wgsnr;
                }

                return Wgsnr;
            }
        }

        #region ReadProperty
        /// <summary>
        /// Handles one column per call and returns true when the column is one of this class's own.
        /// Assigning fields directly means that loading neither calls Changed nor SetPropValue.
        /// Columns not matched go to RecordObjektBase.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                // SUCHFELD, FIRMA, PREISKLASSE and JAHRESMODUS-style columns use the plain reader
                // getters, while the remaining columns use the reader helper methods with explicit
                // default arguments.
                case "SUCHFELD": suchfeld = reader.GetString(index); return true;
                case "SUCHCODE": suchcode = reader.ReadStringValue(index, ""); return true;
                case "FREITEXT": freitext = reader.ReadStringValue(index, ""); return true;
                case "VEREINBARUNG": vereinbarung = reader.ReadStringValue(index, ""); return true;
                case "MITARBEITERNOTIZ": mitarbeiternotiz = reader.ReadStringValue(index, ""); return true;
                case "OBJEKTTYP": objekttyp = reader.ReadStringValue(index, ""); return true;
                case "FIRMA": firma = reader.GetInt16(index); return true;
                case "PREISKLASSE": preisklasse = reader.GetInt16(index); return true;
                case "VONZEIT": vonzeit = reader.ReadShortValue(index); return true;
                case "BISZEIT": biszeit = reader.ReadShortValue(index); return true;
                case "WUNSCHTAG": wunschtag = reader.ReadShortValue(index); return true;
                case "HK": hk = reader.ReadShortValue(index); return true;
                case "ROUTE": route = reader.ReadIntValue(index); return true;
                case "ROUTEKURZ": routekurz = reader.ReadStringValue(index, ""); return true;
                case "ROUTENNAME": routenname = reader.ReadStringValue(index, ""); return true;
                case "MITARBEITER": mitarbeiter = reader.ReadStringValue(index, ""); return true;
                case "BEWOHNER": bewohner = reader.ReadIntValue(index, 0); return true;
                case "ABRMONAT": abrMonat = reader.ReadShortValue(index, 0); return true;
                case "OBJGEBMONAT": objGebMonat = reader.ReadShortValue(index, 0); return true;
                case "MODUS": modus = reader.ReadShortValue(index, 0); return true;
                // OBJGEB, RABATT and SALDO are assigned through their public auto-properties,
                // which run no change tracking.
                case "OBJGEB": ObjGeb = reader.ReadFloatValue(index, 0f); return true;
                case "RABATT": Rabatt = reader.ReadFloatValue(index, 0f); return true;
                // PAUSCHALBETRAG is read without a default argument and kept as a nullable float,
                // unlike OBJGEB and RABATT, which get 0f.
                case "PAUSCHALBETRAG": pauschalbetrag = reader.ReadFloatValue(index); return true;
                case "SALDO": Saldo = reader.ReadFloatValue(index, 0f); return true;
                case "MESSUNG": messung = reader.TryGetDateTime(index); return true;
                case "STIEGE": stiege = reader.ReadStringValue(index, ""); return true;
                case "GESCHOSS": geschoss = reader.ReadStringValue(index, ""); return true;
                case "WGSNR": wgsnr = reader.ReadStringValue(index, ""); return true;
                case "LFDNR": lfdnr = reader.ReadShortValue(index); return true;
            }

            return base.LoadProperty(reader, propName, index);
        }
        #endregion

        /// <summary>
        /// Anzeige shows the inherited Objekt value.
        /// </summary>
        public string Anzeige => Objekt;
        public short AbrMonat => abrMonat;
        public short ObjGebMonat => objGebMonat;
        public short Modus => modus;
        public float? Pauschalbetrag => pauschalbetrag;

        /// <summary>
        /// Plain auto-properties: callers may set them freely, and setting them never calls
        /// Changed.
        /// </summary>
        public float ObjGeb { get; set; }
        public float Rabatt { get; set; }
        public float? Saldo { get; set; }

        
        public short Preisklasse
        {
            get => preisklasse;
            set
            {
                    if (preisklasse != value && Changed("Preisklasse", value, DbType.Int16, true))
                    {
                        preisklasse = value;
                    }
                }
        }

        public short Firma
        {
            get => firma;
            set
            {
                    if (firma != value && Changed("Firma", value, DbType.Int16, true))
                    {
                        firma = value;
                    }
                }
        }

        #region IRecObjektPreis Members
        /// <summary>
        /// Explicit interface members that forward to the inherited Titelname, Name2 and Hausnr, so
        /// the interface sees the same values as the class.
        /// </summary>
        string IRecObjektPreis.Titelname => Titelname;
        string IRecObjektPreis.Name2 => Name2;
        string IRecObjektPreis.Hausnr => Hausnr;
        #endregion
    }
}
