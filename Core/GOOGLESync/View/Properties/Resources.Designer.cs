namespace GOOGLESync.View.Properties
{
	/// <summary>The connect button's images (Resources.resx, built as GOOGLESync.View.Properties.Resources.resources).</summary>
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager =>
			resourceMan ??= new global::System.Resources.ResourceManager("GOOGLESync.View.Properties.Resources", typeof(Resources).Assembly);

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>Shown while connected: disconnects.</summary>
		internal static Bitmap StopGoogle => (Bitmap)ResourceManager.GetObject(nameof(StopGoogle), Culture);

		/// <summary>Shown while not connected: connects.</summary>
		internal static Bitmap Calendar => (Bitmap)ResourceManager.GetObject(nameof(Calendar), Culture);
	}
}
