/*
 * Encrypts and decrypts strings and byte arrays with Rijndael in CFB mode with PKCS7 padding. The
 * constructor derives both the key and the IV from one password. The string methods carry Base64
 * text and the byte methods carry raw bytes. Each Encrypt and Decrypt method returns null instead
 * of throwing when the operation fails, so callers check for null.
 */
using System.Security.Cryptography;
using System.Text;

namespace MeldaVex.GZip;

public class CryptoService
{
    private const string KO_KEY = "<key-salt-placeholder>";
    private readonly byte[] iv;
    private readonly byte[] key;

    public CryptoService(string password)
    {
        // A 16-byte IV matches Rijndael's default 128-bit block, and a 32-byte key selects a
        // 256-bit key size.
        iv = new byte[16];
        key = new byte[32];
        HashIvPassword(password);
        HashKey(password);
    }

    private void HashIvPassword(string pw)
    {
        using var sha1 = SHA1.Create();
        // Encoding.ASCII turns each non-ASCII character into '?' before hashing. The IV is the
        // first 16 of SHA-1's 20 bytes.
        byte[] dat = Encoding.ASCII.GetBytes(pw);
        Array.Copy(sha1.ComputeHash(dat), iv, 16);
    }

    private void HashKey(string pw)
    {
        using var sha1 = SHA1.Create();
        // Key bytes 0 to 19 are the full SHA-1 of the password followed by KO_KEY. Bytes 20 to 31
        // are bytes 1 to 12 of the SHA-1 of KO_KEY followed by the password, giving 20 + 12 = 32
        // bytes.
        byte[] dat = Encoding.ASCII.GetBytes(pw + KO_KEY);
        Array.Copy(sha1.ComputeHash(dat), key, 20);
        dat = Encoding.ASCII.GetBytes(KO_KEY + pw);
        Array.Copy(sha1.ComputeHash(dat), 1, key, 20, 12);
    }

    public string Encrypt(string plainText)
    {
        try
        {
            using SymmetricAlgorithm rij = new RijndaelManaged();
            rij.Key = key;
            rij.IV = iv;
            rij.Mode = CipherMode.CFB;
            rij.Padding = PaddingMode.PKCS7;
            using var encryptor = rij.CreateEncryptor();
            using var msEncrypt = new MemoryStream();
            // The writer and the CryptoStream are disposed before ToArray, and that disposal
            // writes the final padded block. Reading msEncrypt inside the block would miss that
            // block.
            using (Stream csEncrypt = new CryptoStream(msEncrypt, encryptor,
                       CryptoStreamMode.Write))
            using (var swEncrypt = new StreamWriter(csEncrypt))
            {
                swEncrypt.Write(plainText);
            }

            return Convert.ToBase64String(msEncrypt.ToArray());
        }
        catch (Exception)
        {
            return null;
        }
    }

    public byte[] Encrypt(byte[] plainText)
    {
        try
        {
            using SymmetricAlgorithm rij = new RijndaelManaged();
            rij.Key = key;
            rij.IV = iv;
            rij.Mode = CipherMode.CFB;
            rij.Padding = PaddingMode.PKCS7;
            using var encryptor = rij.CreateEncryptor();
            using var msEncrypt = new MemoryStream();
            using (Stream csEncrypt = new CryptoStream(msEncrypt, encryptor,
                       CryptoStreamMode.Write))
            {
                csEncrypt.Write(plainText, 0, plainText.Length);
                // Flush does not finish a CryptoStream. The padded last block is only written when
                // the using block disposes it, which is why ToArray comes after the block.
                csEncrypt.Flush();
            }

            return msEncrypt.ToArray();
        }
        catch (Exception)
        {
            return null;
        }
    }

    public string Decrypt(string encrypted)
    {
        // Null or empty input returns null at once. Invalid Base64 or a padding mismatch throws
        // inside the try and also ends as null.
        if (string.IsNullOrEmpty(encrypted))
        {
            return null;
        }

        try
        {
            using SymmetricAlgorithm rij = new RijndaelManaged();
            rij.Key = key;
            rij.IV = iv;
            rij.Mode = CipherMode.CFB;
            rij.Padding = PaddingMode.PKCS7;
            byte[] aBytes = Convert.FromBase64String(encrypted);
            using var decryptor = rij.CreateDecryptor();
            string plainText;
            using (var msDecrypt = new MemoryStream(aBytes))
            using (Stream csDecrypt = new CryptoStream(msDecrypt, decryptor,
                       CryptoStreamMode.Read))
            using (var srDecrypt = new StreamReader(csDecrypt))
            {
                plainText = srDecrypt.ReadToEnd();
            }

            return plainText;
        }
        catch (Exception)
        {
            return null;
        }
    }

    public byte[] Decrypt(byte[] encrypted)
    {
        try
        {
            using SymmetricAlgorithm rij = new RijndaelManaged();
            rij.Key = key;
            rij.IV = iv;
            rij.Mode = CipherMode.CFB;
            rij.Padding = PaddingMode.PKCS7;
            // Padding only adds bytes, so a buffer the size of the ciphertext always fits the
            // plaintext. The loop reads until Read returns 0, and the copy trims the buffer to the
            // bytes actually read.
            var erg = new byte[encrypted.Length];
            using var decryptor = rij.CreateDecryptor();
            int decryptedByteCount = 0;
            using (var msDecrypt = new MemoryStream(encrypted))
            using (Stream csDecrypt = new CryptoStream(msDecrypt, decryptor,
                       CryptoStreamMode.Read))
            {
                int read;
                while ((read = csDecrypt.Read(erg, decryptedByteCount, erg.Length - decryptedByteCount)) > 0)
                {
                    decryptedByteCount += read;
                }
            }

            var result = new byte[decryptedByteCount];
            Array.Copy(erg, result, decryptedByteCount);
            return result;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
