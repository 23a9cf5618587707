/*
 * For each user record of the device's loader, bundles that user's files in the LOG folder into
 * zip archives. Files are selected by a "0_" prefix on a server and "1_" otherwise, followed by
 * the user name. The .db files go into one "_DB.zip". Every non-.zip file goes into a ".zip", but
 * only when at least one of them exceeds 5000 bytes. Any exception ends the whole loop and is
 * added to ErrorList.
 */
using System.Linq;
using BraneRa;
using LorleVel;
using QuaneNo.Base;
using WNGlobals;
using MeldaVex.DBLoader;
using MeldaVex.GZip;

namespace JALVORO.Engine.Helper;

internal static class ZipHandler
{
    private const int MIN_FILESIZE_FOR_ZIP = 5000;

    public static void ZipTransferFiles(IDevInfo deviceInfo)
    {
        try
        {
            foreach (RecordAnwender client in deviceInfo.DbLoader.Anwender)
            {
                // minimize transfer volume by bundling files per device name
                string pattern = (deviceInfo.IsServer ? "0_" : "1_") + client.Name + "_*.*";
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.IO.Path.Combine(deviceInfo.Config.DataPath, "LOG"));
                System.IO.FileInfo[] filesDb = di.GetFiles(pattern).Where(p => p.Extension.Equals(".db", System.StringComparison.InvariantCultureIgnoreCase)).ToArray();
                if (filesDb.Any())
                    ZipService.ZipToFile(filesDb, System.IO.Path.Combine(System.IO.Path.Combine(deviceInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(deviceInfo.IsServer, client.Name)) + "_DB.zip", true, UnitGlobals.GetZipKey());

                // This second listing contains the .db files again. It leaves out the _DB.zip just
                // written, and its ".zip" comparison is case-sensitive.
                System.IO.FileInfo[] fileArray = di.GetFiles(pattern).Where(p => !p.Extension.Equals(".zip")).ToArray();
                // When every file is 5000 bytes or smaller (say three files of 4000 bytes), no
                // .zip is created for that user.
                if (fileArray.Any(p => p.Length > MIN_FILESIZE_FOR_ZIP))
                    ZipService.ZipToFile(fileArray, System.IO.Path.Combine(System.IO.Path.Combine(deviceInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(deviceInfo.IsServer, client.Name)) + ".zip", true, UnitGlobals.GetZipKey());
            }
        }
        catch (System.Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
        }
    }
}
