/*
 * Holds connection settings for a cloud database and stores the user name and password only in
 * encrypted form. Each property read or write converts the value through CryptoService.
 */
using System.Xml.Serialization;
using LorleVel;
using LorleVel.Interfaces;
using MeldaVex.GZip;

namespace CSController;

public class CloudSettings : BaseSettings
{
    public string CryptUsername { get; set; }

    public string CryptPassword { get; set; }

    public string Role { get; set; }

    public string Port { get; set; }

    public string Server { get; set; }

    public string Database { get; set; }

    public DbSystem DatabaseSystem { get; set; }

    /// <summary>
    /// XmlIgnore means serialization stores only CryptPassword. Each get and set builds a new
    /// CryptoService from GetPw(""), which falls back to the built-in constant, so every instance
    /// uses the same key. Decrypt returns null when CryptPassword is empty or can't be decrypted.
    /// </summary>
    [XmlIgnore]
    public string Password
    {
        get
        {
            CryptoService service = new CryptoService(UnitLogin.GetPw(""));
            return service.Decrypt(CryptPassword);
        }
        set
        {
            CryptoService service = new CryptoService(UnitLogin.GetPw(""));
            CryptPassword = service.Encrypt(value);
        }
    }

    public string Username
    {
        get
        {
            CryptoService service = new CryptoService(UnitLogin.GetPw(""));
            return service.Decrypt(CryptUsername);
        }
        set
        {
            CryptoService service = new CryptoService(UnitLogin.GetPw(""));
            CryptUsername = service.Encrypt(value);
        }
    }
}
