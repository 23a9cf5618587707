/*
 * Produces PNG-encoded memory streams for the IImageHelper interface: BmptoPng decodes an image
 * from a given stream and re-encodes it, while GetPngStream hands a file to
 * BitmapHelpers.GetPngStream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using LorleVel;

namespace MeldaVex.PlattformExtensions
{
    public class ImageHelper : IImageHelper
    {
        public ImageHelper()
        {

        }

        public MemoryStream BmptoPng(MemoryStream imageStream)
        {
            try
            {
                // A null stream, or any exception while decoding or saving, yields null instead of
                // an exception.
                if(imageStream == null)
                {
                    return null;
                }
                using (System.Drawing.Image bitmap = Bitmap.FromStream(imageStream))
                {
                    var ms = new System.IO.MemoryStream();
                    bitmap.Save(ms, ImageFormat.Png);
                    return ms;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public MemoryStream GetPngStream(FileInfo fileInfo)
        {
            return BitmapHelpers.GetPngStream(fileInfo);
        }
    }
}
