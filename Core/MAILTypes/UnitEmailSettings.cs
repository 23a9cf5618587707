/*
 * Holds the settings for sending mail: the kind of mail, the message text and sender, server
 * connection data, limits and extra attachments. Bcc is kept as one delimited string and split
 * when read. The password is stored only in encrypted form, and the plain property converts on
 * every access.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using LorleVel;
using MeldaVex.GZip;

namespace MAILTypes
{
    public enum EmailTyp
    {
        None,
        Outlook,
        Mime
    }

    public class EmailSettings : BaseSettings
    {
        public EmailTyp Typ { get; set; } = EmailTyp.None;

        public string PdfPfad { get; set; }
        public string Subject { get; set; }
        public string AttachmentName { get; set; }
        public string Body { get; set; }
        public bool Lesebestaetigung { get; set; }
        public string Absender { get; set; }

        public string Bcc { get; set; }

        public string Server { get; set; }
        public string User { get; set; }
        
        public int? Port { get; set; }
        public bool Ssl { get; set; }
        public bool DisableCertCheck { get; set; } = false;

        public int ProviderLimit { get; set; }
        public int MinutenLimit { get; set; }

        public List<string> AdditionalAttachments { get; set; } = new List<string>();

        public IEnumerable<string> GetBccAdressen()
        {
            if (string.IsNullOrWhiteSpace(Bcc))
                yield break;

            foreach (var item in Bcc.Split(new[] { ';', ',' }, System.StringSplitOptions.RemoveEmptyEntries))
                yield return item.Trim();
        }

        public string CryptPasswort { get; set; }

        /// <summary>
        /// XmlIgnore keeps the plain password out of serialized XML, so only CryptPasswort is
        /// written. Each get decrypts and each set re-encrypts through a new CryptoService.
        /// </summary>
        [XmlIgnore]
        public string Passwort
        {
            get { return new CryptoService(UnitLogin.GetPw("")).Decrypt(CryptPasswort); }
            set
            {
                var crypt = new CryptoService(UnitLogin.GetPw(""));
                CryptPasswort = crypt.Encrypt(value);
            }
        }
    }
}
