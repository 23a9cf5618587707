/*
 * Hands the Windows blob file finder, the image helper and factories for previewers and preview
 * items to PlattformServices.Register.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using LorleVel;

namespace MeldaVex.PlattformExtensions
{
    public static class PlattformExtensionRegistration
    {
     
        public static void Register()
        {
            PlattformServices.Register(
                 new WinBlobFileFinder(), new ImageHelper(),() => new Previewer(),(bitmap)=> new PreviewItem(bitmap));

        }
    }
}
