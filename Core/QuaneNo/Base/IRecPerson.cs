/*
 * Declares what a person record exposes on top of IRecAnschrift: ids, phone, web, email and SMS
 * settings, and a way to copy another record's person data.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public interface IRecPerson : IRecAnschrift
{
    int? OrtId { get; set; }
    /// <summary>
    /// This, StrAdresse, Mobile and Telefon are get-only, so code using the interface can read them
    /// but has no setter for them.
    /// </summary>
    string Suchname { get; }
    string StrAdresse { get; }
    string Vorwahl { get; set; }
    string Mobile { get; }
    string Telefon { get; }
    int? Adresse { get; set; }
    string Tel1 { get; set; }
    string Tel2 { get; set; }
    string Fax { get; set; }
    string Www { get; set; }
    string Kennwort { get; set; }
    string Tel3 { get; set; }
    short? Smsindex { get; set; }
    string Email { get; set; }
    string Email2 { get; set; }
    short? Emailpermission { get; set; }
    int? Id { get; set; }

    bool Sms1 { get; set; }
    bool Sms2 { get; set; }
    bool Sms3 { get; set; }
    bool SmsEmail { get; set; }

    void CopyPerson(IRecPerson record);
}
