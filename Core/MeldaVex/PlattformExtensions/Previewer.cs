/*
 * Windows implementations of the preview interfaces. Previewer supports neither adding nor
 * loading: both methods throw NotSupportedException, and Previews is never assigned. PreviewItem
 * wraps a Bitmap and uses it both as the preview and as its selection key.
 */
using System;
using System.Collections.Generic;
using LorleVel;
using System.Drawing;

namespace MeldaVex.PlattformExtensions
{
    public class Previewer : IPreviewer
    {
        public List<IPreview> Previews { get; }

        public void AddNew(object preview)
        {
            throw new NotSupportedException();
        }

        public object LoadAndResize(string path, int size)
        {
            throw new NotSupportedException();
        }
    }
    public class PreviewItem : IPreview, ISelectable
    {
        readonly Bitmap preview;
        public PreviewItem(object bmp)
        {
            // An argument that is not a Bitmap leaves preview null, so Preview and GetKey then
            // return null.
            preview = bmp as Bitmap;
        }
        public object Preview => preview;

        public object GetKey()
        {
            return preview;
        }

        public object GetName()
        {
            return "Vorschau";
        }
    }
}
