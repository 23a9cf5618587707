/*
 * Record with an object key, free text and a numeric type. Each setter writes only when IsEqual
 * sees a difference and Changed accepts the new value. Typtext turns the type into a display
 * label.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordInfo : RecordId
    {
        private string objekt;
        private string text;
        private short typ;

        public string Objekt
        {
            get { return objekt; }
            set {
                if(!objekt.IsEqual(value) && Changed("Objekt", value, DbType.String))
                {
                    objekt = value;

                }
            }
        }

        /// <summary>
        /// Anzeigetext für den Informationstyp
        /// </summary>
        public string Typtext
        {
            get {
                // Only 1, 2 and 3 have their own labels; 0, negative or larger values all give
                // "Text".
                switch (typ)
                {
                    case 1:
                        return "Kehrbuchtext";
                    case 2:
                       return "Vereinbarung";
                    case 3:
                      return   "Info";
                   default:
                        return "Text" ; 
                }
            }
        }

        public string Text
        {
            get { return text; }
            set {
                if (!text.IsEqual(value) && Changed("Text", value, DbType.String))
                {
                    text = value;

                }
            }
        }

        public short Typ
        {
            get { return typ; }
            set { 
                // Typ is a short, so the change is reported with DbType.Int16.
                if(!typ.IsEqual(value) && Changed("Typ", value, DbType.Int16))
                {
                    typ = value;

                }
            }
        }
    }
}
