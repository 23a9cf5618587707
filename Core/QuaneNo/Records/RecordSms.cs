/*
 * Extends a work-list record with SMS state. SendSms can only become true when a mobile number is
 * present. Setting Angekuendigt to true turns SMS sending off and records Objekt once in the
 * shared ListeAngekuendigt, if one is attached. Setting it back to false touches neither SendSms
 * nor the list.
 */
using System.Collections.Generic;

namespace QuaneNo.Records
{
    public class RecordSms : RecordArbeitsliste
    {
        private bool angekuendigt;
        private bool sendSms;

        public bool SendSms
        {
            get => sendSms;
            // Asking for true with an empty or null Mobile stores false.
            set => sendSms = value && !string.IsNullOrEmpty(Mobile);
        }

        public IList<string> ListeAngekuendigt { get; set; }

        /// <summary>
        /// True if at least one of Tel1, Tel2 or Tel3 is non-empty.
        /// </summary>
        public bool HasTelefon => !string.IsNullOrEmpty(Tel1) || !string.IsNullOrEmpty(Tel2) || !string.IsNullOrEmpty(Tel3);

        public bool Angekuendigt
        {
            get => angekuendigt;
            set
            {
                angekuendigt = value;
                if (value)
                {
                    // Once a record is marked as announced, its SMS flag is cleared so that it is
                    // not sent again.
                    sendSms = false;
                    if (ListeAngekuendigt != null)
                    {
                        // Contains prevents duplicates when several records or repeated sets add
                        // the same Objekt.
                        if (!ListeAngekuendigt.Contains(Objekt))
                        {
                            ListeAngekuendigt.Add(Objekt);
                        }
                    }
                }
            }
        }
    }
}
