using LorleVel;
using QuaneNo.Base;

namespace QuaneNo.Records
{
    /// <summary>
    /// Base of the records that carry a person with address and place in their row (customer,
    /// company, staff, party, object): the columns of PERSONENDATEN.
    /// </summary>
    public class RecPerson : EPersonendaten
    {
        /// <summary>Surname, first name, title, as the lists sort and search by.</summary>
        public string Suchname => (Name1 + " " + Vorname + " " + Titel).Trim();

        /// <summary>Street and house number.</summary>
        public string StrAdresse => (Strasse + " " + Hnr + Hnrtxt).Trim();

        /// <summary>The first phone number given (Tel1-3).</summary>
        public string Telefon => new[] { Tel1, Tel2, Tel3 }.FirstOrDefault(t => !string.IsNullOrEmpty(t));

        /// <summary>The number for text messages: the phone Smsindex names (1-3), else the first mobile number.</summary>
        public string Mobile => Smsindex switch
        {
            1 => Tel1,
            2 => Tel2,
            3 => Tel3,
            _ => new[] { Tel1, Tel2, Tel3 }.FirstOrDefault(t => !string.IsNullOrEmpty(t) && t.IsMobile())
        };

        /// <summary>The person's display name; the records add their own part (IRecChangeInfo).</summary>
        public virtual string GetChangeInfo()
        {
            return Titelname;
        }
    }

    /// <summary>Base of the appointment records: the columns of TERMIN.</summary>
    public class RecTermin : ETermin
    {
    }
}
