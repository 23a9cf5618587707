/*
 * Packs signature data by gzip-compressing it and then encrypting it with a key derived from a
 * timestamp. The reverse path decrypts and decompresses the data back into a stream. Decoding
 * needs the same DateTime to the second, because only that formatted text feeds CryptoService.
 */
namespace MeldaVex.GZip;

public static class ClassSignature
{
    public static byte[] GetSignedSignature(byte[] signature, DateTime datum)
    {
        return GetSignedSignature(new MemoryStream(signature), datum);
    }

    public static byte[] GetSignedSignature(MemoryStream stream, DateTime datum)
    {
        // The stream is rewound and compressed in full, and an empty stream yields null instead of
        // an encrypted empty archive.
        stream.Position = 0;
        if (stream.Length == 0)
        {
            return null;
        }

        using var signStream = new MemoryStream();
        GZIP.Compress(stream, signStream);
        string pw = $"{datum:dd.MM.yyyy HH:mm:ss}";
        var service = new CryptoService(pw);
        return service.Encrypt(signStream.ToArray());
    }

    public static MemoryStream GetBitmapFromData(byte[] unterschrift, DateTime datum)
    {
        var result = new MemoryStream();
        try
        {
            string pw = $"{datum:dd.MM.yyyy HH:mm:ss}";
            var service = new CryptoService(pw);

            if (unterschrift == null)
            {
                return result;
            }

            // A failed decryption returns null and leaves the result empty. Exceptions from
            // decompression are caught, and the stream is returned as it stands.
            byte[] erg = service.Decrypt(unterschrift);
            if (erg != null)
            {
                using var sign = new MemoryStream();
                sign.Write(erg, 0, erg.Length);
                sign.Position = 0;
                GZIP.Decompress(sign, result);
                result.Position = 0;
            }
        }
        catch (Exception)
        {
        }

        return result;
    }
}
