/*
 * Compresses and decompresses gzip data between byte arrays, between two streams, or in place
 * within one seekable stream. The array and in-place overloads all route through the two-stream
 * overloads, which copy in 4096-byte chunks. The in-place forms convert into a temporary
 * MemoryStream and copy the result back. Bad arguments throw ArgumentNullException or
 * ArgumentException with the short messages defined here.
 */
using System.IO.Compression;

namespace MeldaVex.GZip;

public static class GZIP
{
    private const int BUFFER_SIZE = 4096;

    private const string CAN_NOT_READ = "Can not read.";

    private const string CAN_NOT_WRITE = "Can not write.";

    private const string CAN_NOT_SEEK = "Can not seek.";

    public static byte[] Compress(byte[] bytes)
    {
        if (bytes == null)
        {
            throw new ArgumentNullException("bytes");
        }

        using var from = new MemoryStream(bytes);
        using var to = new MemoryStream();
        // The gzip trailer is written when Compress disposes its GZipStream, so ToArray here sees
        // a complete archive.
        Compress(from, to);
        return to.ToArray();
    }

    public static void Compress(Stream stream)
    {
        if (stream == null)
        {
            throw new ArgumentNullException("stream");
        }

        if (!stream.CanRead)
        {
            throw new ArgumentException(CAN_NOT_READ, "stream");
        }

        if (!stream.CanWrite)
        {
            throw new ArgumentException(CAN_NOT_WRITE, "stream");
        }

        if (!stream.CanSeek)
        {
            throw new ArgumentException(CAN_NOT_SEEK, "stream");
        }

        using var temp = new MemoryStream();
        // The whole stream is compressed from position 0, wherever the caller left it.
        stream.Position = 0;
        Compress(stream, temp);
        temp.Position = 0;
        stream.Position = 0;
        // SetLength truncates the stream to the compressed size before the copy, so no bytes of a
        // longer original remain after the new content. If compression made the data larger,
        // SetLength extends the stream instead.
        stream.SetLength(temp.Length);
        var buffer = new byte[BUFFER_SIZE];
        while (true)
        {
            int ret = temp.Read(buffer, 0, buffer.Length);
            if (ret == 0)
            {
                break;
            }

            stream.Write(buffer, 0, ret);
        }

        stream.Flush();
    }

    public static void Compress(Stream uncompressed, Stream compressed)
    {
        if (uncompressed == null)
        {
            throw new ArgumentNullException("uncompressed");
        }

        if (compressed == null)
        {
            throw new ArgumentNullException("compressed");
        }

        if (!uncompressed.CanRead)
        {
            throw new ArgumentException(CAN_NOT_READ, "uncompressed");
        }

        if (!compressed.CanWrite)
        {
            throw new ArgumentException(CAN_NOT_WRITE, "compressed");
        }

        // leaveOpen is true so the compressed stream survives disposal of the GZipStream and stays
        // readable for the caller. That disposal is also what writes the gzip trailer.
        using (var gzip = new GZipStream(compressed, CompressionMode.Compress, true))
        {
            var buffer = new byte[BUFFER_SIZE];
            while (true)
            {
                // Input is read from its current position and is not rewound, so callers must
                // position it first.
                int readBytes = uncompressed.Read(buffer, 0, buffer.Length);
                if (readBytes == 0)
                {
                    break;
                }

                gzip.Write(buffer, 0, readBytes);
            }

            gzip.Flush();
        }
    }

    public static byte[] Decompress(byte[] bytes)
    {
        if (bytes == null)
        {
            throw new ArgumentNullException("bytes");
        }

        using var from = new MemoryStream(bytes);
        using var to = new MemoryStream();
        Decompress(from, to);
        return to.ToArray();
    }

    public static void Decompress(Stream stream)
    {
        if (stream == null)
        {
            throw new ArgumentNullException("stream");
        }

        if (!stream.CanRead)
        {
            throw new ArgumentException(CAN_NOT_READ, "stream");
        }

        if (!stream.CanWrite)
        {
            throw new ArgumentException(CAN_NOT_WRITE, "stream");
        }

        if (!stream.CanSeek)
        {
            throw new ArgumentException(CAN_NOT_SEEK, "stream");
        }

        using var temp = new MemoryStream();
        stream.Position = 0;
        Decompress(stream, temp);
        temp.Position = 0;
        stream.Position = 0;
        stream.SetLength(temp.Length);
        var buffer = new byte[BUFFER_SIZE];
        while (true)
        {
            int ret = temp.Read(buffer, 0, buffer.Length);
            if (ret == 0)
            {
                break;
            }

            stream.Write(buffer, 0, ret);
        }

        stream.Flush();
    }

    public static void Decompress(Stream compressed, Stream uncompressed)
    {
        if (compressed == null)
        {
            throw new ArgumentNullException("compressed");
        }

        if (uncompressed == null)
        {
            throw new ArgumentNullException("uncompressed");
        }

        if (!compressed.CanRead)
        {
            throw new ArgumentException(CAN_NOT_READ, "compressed");
        }

        if (!uncompressed.CanWrite)
        {
            throw new ArgumentException(CAN_NOT_WRITE, "uncompressed");
        }

        // Without leaveOpen, disposing the GZipStream also disposes the compressed stream, so that
        // stream can't be used after this method returns.
        using (var gzip = new GZipStream(compressed, CompressionMode.Decompress))
        {
            var buffer = new byte[BUFFER_SIZE];
            while (true)
            {
                // Read returns 0 at the end of the gzip data, which ends the loop; damaged data
                // throws from Read.
                int readBytes = gzip.Read(buffer, 0, buffer.Length);
                if (readBytes == 0)
                {
                    break;
                }

                uncompressed.Write(buffer, 0, readBytes);
            }

            uncompressed.Flush();
        }
    }
}
