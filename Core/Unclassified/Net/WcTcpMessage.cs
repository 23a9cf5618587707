using System.IO;
using System.Text;

namespace Unclassified.Net
{
    /// <summary>
    /// A message between JALVORO's message client and server: its id (UnitTcpMessageConst), a text and the data
    /// (Base64 of a JalvoroAction). On the wire: the id, then text and data as length-prefixed UTF-8 strings.
    /// </summary>
    public class WcTcpMessage
    {
        public int MessId { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }

        public byte[] ToArray()
        {
            using var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write(MessId);
                writer.Write(Message ?? "");
                writer.Write(Data ?? "");
            }
            return stream.ToArray();
        }

        /// <summary>Null when the bytes are not a whole message (e.g. a plain text greeting).</summary>
        public static WcTcpMessage FromArray(byte[] bytes)
        {
            try
            {
                using var reader = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8);
                return new WcTcpMessage { MessId = reader.ReadInt32(), Message = reader.ReadString(), Data = reader.ReadString() };
            }
            catch (Exception ex) when (ex is EndOfStreamException || ex is IOException || ex is ArgumentException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// The bytes a client sent (Data); a subscriber answers by setting Response and may ask to close the connection.
    /// </summary>
    public class WcTcpEventArgs : EventArgs
    {
        public WcTcpEventArgs(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }
        public WcTcpMessage Response { get; set; }
        public bool CloseTcp { get; set; }
    }
}
