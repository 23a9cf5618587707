/*
 * Turns a password into the Base64 text of its SHA-1 hash, using a built-in fallback when the
 * input is null or empty.
 */
using System.Security.Cryptography;
using System.Text;

namespace MeldaVex.GZip;

public static class UnitLogin
{
    internal const string KO_PW = "<master-password-placeholder>";
    public const int KO_SFTP_PORT = 10422;
    public const int KO_FTPKEY = 721548;
    public const string KO_KEHRTERMINE_PASSWORT = "<kehrtermine-password-placeholder>";

    public static string HashPassword(string pw)
    {
        var hash = new SHA1CryptoServiceProvider();
        var enc = new UnicodeEncoding();
        // The text is hashed as UTF-16 bytes, and the 20-byte digest encodes to 28 Base64
        // characters.
        return Convert.ToBase64String(hash.ComputeHash(enc.GetBytes(pw)));
    }

    public static string GetPw(string pw)
    {
        if (string.IsNullOrEmpty(pw))
            return HashPassword(KO_PW);
        return HashPassword(pw);
    }
}
