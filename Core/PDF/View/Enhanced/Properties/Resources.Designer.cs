namespace PDF.View.Enhanced.Properties
{
	/// <summary>Tree pictures of the installations explorer (Resources.resx, built as PDF.View.Enhanced.Properties.Resources.resources); the pictures are blank placeholders.</summary>
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager =>
			resourceMan ??= new global::System.Resources.ResourceManager("PDF.View.Enhanced.Properties.Resources", typeof(Resources).Assembly);

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		internal static global::System.Drawing.Bitmap FangAlt => (global::System.Drawing.Bitmap)ResourceManager.GetObject("FangAlt", Culture);
		internal static global::System.Drawing.Bitmap OfenAlt => (global::System.Drawing.Bitmap)ResourceManager.GetObject("OfenAlt", Culture);
		internal static global::System.Drawing.Bitmap OfenFest => (global::System.Drawing.Bitmap)ResourceManager.GetObject("OfenFest", Culture);
		internal static global::System.Drawing.Bitmap OfenGas => (global::System.Drawing.Bitmap)ResourceManager.GetObject("OfenGas", Culture);
		internal static global::System.Drawing.Bitmap OfenOel => (global::System.Drawing.Bitmap)ResourceManager.GetObject("OfenOel", Culture);
		internal static global::System.Drawing.Bitmap OfenUnbekannt => (global::System.Drawing.Bitmap)ResourceManager.GetObject("OfenUnbekannt", Culture);
		internal static global::System.Drawing.Bitmap Partei => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Partei", Culture);
		internal static global::System.Drawing.Bitmap VerbStk => (global::System.Drawing.Bitmap)ResourceManager.GetObject("VerbStk", Culture);
		internal static global::System.Drawing.Bitmap VerbStkAlt => (global::System.Drawing.Bitmap)ResourceManager.GetObject("VerbStkAlt", Culture);
		internal static global::System.Drawing.Bitmap fang => (global::System.Drawing.Bitmap)ResourceManager.GetObject("fang", Culture);
		internal static global::System.Drawing.Bitmap feuer => (global::System.Drawing.Bitmap)ResourceManager.GetObject("feuer", Culture);
		internal static global::System.Drawing.Bitmap objekt => (global::System.Drawing.Bitmap)ResourceManager.GetObject("objekt", Culture);
	}
}
