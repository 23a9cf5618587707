namespace INK.View.Properties
{
	/// <summary>The window's texts (Resources.resx, built as INK.View.Properties.Resources.resources).</summary>
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager =>
			resourceMan ??= new global::System.Resources.ResourceManager("INK.View.Properties.Resources", typeof(Resources).Assembly);

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		internal static string ERR_01 => ResourceManager.GetString("ERR_01", Culture);
	}
}
