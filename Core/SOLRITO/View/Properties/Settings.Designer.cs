using System.Configuration;

namespace SOLRITO.View.Properties
{
	/// <summary>Where the main window and the two check dialogs were last placed (user settings).</summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point MainLocation { get => (Point)this[nameof(MainLocation)]; set => this[nameof(MainLocation)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Size MainSize { get => (Size)this[nameof(MainSize)]; set => this[nameof(MainSize)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point AdrCheckLocation { get => (Point)this[nameof(AdrCheckLocation)]; set => this[nameof(AdrCheckLocation)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Size AdrCheckSize { get => (Size)this[nameof(AdrCheckSize)]; set => this[nameof(AdrCheckSize)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point GisLocation { get => (Point)this[nameof(GisLocation)]; set => this[nameof(GisLocation)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Size GisSize { get => (Size)this[nameof(GisSize)]; set => this[nameof(GisSize)] = value; }
	}
}
