/*
 * Supplies the concrete service for ModuleFtpChannel: its factory constructs the channel and runs
 * Initialize, and the overridden CreateFtpService builds the service from ftp.xml in the
 * configured ini folder together with the server flag.
 */
using System.IO;

using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using MeldaVex.GZip;

namespace JALVORO.Engine;

internal class ModuleFtpChannelMh : ModuleFtpChannel
{
    private ModuleFtpChannelMh(DbController cont)
        : base(cont)
    {
    }

    public static ModuleFtpChannelMh NewInstance(DbController cont)
    {
        ModuleFtpChannelMh moduleFtpChannel = new ModuleFtpChannelMh(cont);
        moduleFtpChannel.Initialize(cont);
        return moduleFtpChannel;
    }

    protected override JalvoroFtpService CreateFtpService(IDevInfo deviceInfo)
    {
        return new JalvoroFtpService(Path.Combine(deviceInfo.Config.IniPath, "ftp.xml"), UnitLogin.GetPw(""),
            deviceInfo.IsServer);
    }
}
