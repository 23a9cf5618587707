/*
 * Exposes BlobFileFinder's static extension check and blob file lookup through IBlobFileFinder,
 * passing every argument on unchanged.
 */
using LorleVel;
using System.IO;

namespace MeldaVex.PlattformExtensions
{
    public sealed class WinBlobFileFinder : IBlobFileFinder
    {
        public bool IsImagefile(string fileName)
        {
            return BlobFileFinder.IsImagefile(fileName);
        }
        public FileInfo GetBlobfile(string dataPath, string id, string fileName, string title)
        {
            return BlobFileFinder.GetBlobfile(dataPath, id, fileName, title);
        }
    }
}
