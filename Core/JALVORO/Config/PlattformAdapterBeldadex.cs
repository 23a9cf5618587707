using MeldaVex.DBLoader;

namespace JALVORO.Config
{
	/// <summary>
	/// The platform adapter under its other brand name: the same adapter as PlattformAdapterWinchim.
	/// </summary>
	public class PlattformAdapterBeldadex : PlattformAdapterWinchim
	{
	}

	/// <summary>
	/// The configuration under its other brand name: the same as WinchimConfiguration.
	/// </summary>
	public class BeldadexConfiguration : WinchimConfiguration
	{
	}

	/// <summary>
	/// The configuration interface under its other brand name: the same as IWinchimConfiguration.
	/// </summary>
	public interface IBeldadexConfiguration : IWinchimConfiguration
	{
	}
}
