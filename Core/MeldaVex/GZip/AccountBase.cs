/*
 * Loads account credentials from an XML file and decrypts the user name, password and role after
 * reading; saving writes them back encrypted. The file-and-password constructor sets the
 * CryptoService and the file name that loading and both save methods use. Subclasses can override
 * CreateGetAccount to supply a derived AccountParams, and that runtime type also fixes the
 * XmlSerializer type.
 */
using System.Xml.Serialization;
using LorleVel;

namespace MeldaVex.GZip;

public class AccountBase
{
    private readonly CryptoService crypto;
    private readonly string fName;

    public AccountBase(string configFile, string password)
    {
        fName = configFile;
        crypto = new CryptoService(password);
        Account = CreateGetAccount();
        LoadFromXml(configFile);
    }

    /// <summary>
    /// Instances built this way get no CryptoService or file name, so loading and saving need the
    /// other constructor.
    /// </summary>
    public AccountBase(AccountParams accountParams)
    {
        Account = accountParams;
    }

    public AccountParams Account { get; }

    protected virtual AccountParams CreateGetAccount() => new();

    /// <summary>
    /// Reads the plaintext from Account rather than from enc and writes the ciphertext into enc, so
    /// Account itself stays decrypted.
    /// </summary>
    protected void Encrypt(AccountParams enc)
    {
        enc.Username = crypto.Encrypt(Account.Username);
        enc.Password = crypto.Encrypt(Account.Password);
        enc.Role = crypto.Encrypt(Account.Role);
    }

    private void Decrypt(AccountParams enc)
    {
        Account.Username = crypto.Decrypt(enc.Username);
        Account.Password = crypto.Decrypt(enc.Password);
        Account.Role = crypto.Decrypt(enc.Role);
    }

    private void LoadFromXml(string filename)
    {
        if (!File.Exists(filename))
        {
            return;
        }

        using var reader = new StreamReader(filename);
        // Account is get-only, so the deserialized object is handed to Account.Clone instead of
        // replacing Account.
        var ser = new XmlSerializer(Account.GetType());
        var obj = ser.Deserialize(reader);
        Account.Clone((AccountParams)obj);

        if (string.IsNullOrEmpty(Account.Clientname))
        {
            Account.Clientname = Path.GetFileNameWithoutExtension(filename);
        }

        // Source and target are the same object here, and each field is read before it is
        // overwritten.
        Decrypt(Account);
    }

    public void SaveToXml(AccountParams accPara, string fileName)
    {
        Account.Clone(accPara);
        var save = CreateGetAccount();
        save.Clone(Account);
        Encrypt(save);
        var ser = new XmlSerializer(save.GetType());
        using var writer = new StreamWriter(fileName);
        ser.Serialize(writer, save);
    }

    public void SaveToXml()
    {
        var save = CreateGetAccount();
        save.Clone(Account);
        Encrypt(save);
        var ser = new XmlSerializer(save.GetType());
        using var writer = new StreamWriter(fName);
        ser.Serialize(writer, save);
    }
}
