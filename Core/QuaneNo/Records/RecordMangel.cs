/*
 * Extends EMangel with a title, a group, a Frist value and a lazily cached Zuordnung, and keeps
 * Behebungsdatum in step with Status value 6. LoadProperty fills fields straight from a data
 * reader. The Titel and Gruppe setters pass edits through the base Changed check. Behoben and
 * SwitchStatus both change Status and Behebungsdatum together.
 */
using System;
using System.Data;
using QuaneNo.Base;
using LorleVel;

namespace QuaneNo.Records
{
    public class RecordMangel : EMangel
    {
        private short? gruppe;
        private string titel;
        /// <summary>
        /// The value -1 means no earlier Status has been saved yet; clearing Behoben uses the saved
        /// value to restore Status.
        /// </summary>
        private short? oldStatus = -1;
        private string zuordnung;

        public RecordMangel()
        {
            Frist = 0;
        }

        public string Titel
        {
            get { return titel; }
            set
            {
                // An equal value is ignored, and a new one is stored only when Changed, given the
                // column name and DbType, returns true.
                if (!MhFunctions.IsEqual(titel, value))
                    if (Changed("Titel", value, DbType.String,true))
                        titel = value;
            }
        }

        public short? Gruppe
        { 
            get { return gruppe; }
            set
            {
                if (!MhFunctions.IsEqual(gruppe, value))
                    if (Changed("Gruppe", value,DbType.Int16, true))
                        gruppe = value;
            }
        }

        public short? Frist { get; set; }

        public bool Behoben
        {
            get { return Behebungsdatum != null; }
            set
            {
                if (value)
                {
                    // Status is saved only the first time this is set to true, so any later toggle
                    // restores that first value.
                    if (oldStatus == -1)
                        oldStatus = Status;
                    Behebungsdatum = DateTime.Now;
                    Status = 6;
                }
                else
                {
                    Behebungsdatum = null;
                    if (oldStatus != -1)
                        Status = oldStatus;
                }
            }
        }

        public string Zuordnung
        {
            get 
            {
                // The value is looked up once through GetExternalObject; a null result is cached
                // as an empty string so the lookup is not repeated.
                if (zuordnung == null)
                {
                    object result = GetExternalObject("Zuordnung");
                    if (result == null)
                        return zuordnung = "";
                    return zuordnung = result.ToString();
                }
                return zuordnung; 
            }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "TITEL":
                    // Fields are set directly here, skipping the Changed check that the setters
                    // use.
                    titel = reader.ReadStringValue(index, "");
                    return true;
                case "GRUPPE":
                    gruppe = reader.ReadShortValue(index);
                    return true;
                case "FRIST":
                    Frist = reader.ReadShortValue(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }

        public override string GetChangeInfo()
        {
            return base.GetChangeInfo() + " " + Titel;
        }

        public void SwitchStatus()
        {
            // Status counts upward and wraps: 5 becomes 6 and stamps Behebungsdatum, while 7 or
            // null becomes 0 and clears it.
            Status = (short?)(Status == 7 || Status == null ? 0 : Status + 1);
            if (Status == 6)
                Behebungsdatum = DateTime.Now;
            else
                Behebungsdatum = null;
        }
    }
}
