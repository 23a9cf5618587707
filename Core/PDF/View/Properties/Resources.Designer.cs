namespace PDF.View.Properties
{
	/// <summary>Button and list pictures of the PDF windows (Resources.resx, built as PDF.View.Properties.Resources.resources); the pictures are blank placeholders.</summary>
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager =>
			resourceMan ??= new global::System.Resources.ResourceManager("PDF.View.Properties.Resources", typeof(Resources).Assembly);

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		internal static global::System.Drawing.Bitmap BlauHaken => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlauHaken", Culture);
		internal static global::System.Drawing.Bitmap Clear => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Clear", Culture);
		internal static global::System.Drawing.Bitmap Edit => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Edit", Culture);
		internal static global::System.Drawing.Bitmap LeftBlue => (global::System.Drawing.Bitmap)ResourceManager.GetObject("LeftBlue", Culture);
		internal static global::System.Drawing.Bitmap ListAction => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ListAction", Culture);
		internal static global::System.Drawing.Bitmap Lupe => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lupe", Culture);
		internal static global::System.Drawing.Bitmap Minus => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Minus", Culture);
		internal static global::System.Drawing.Bitmap PDF32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("PDF32", Culture);
		internal static global::System.Drawing.Bitmap PDFOk32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("PDFOk32", Culture);
		internal static global::System.Drawing.Bitmap Plus => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Plus", Culture);
		internal static global::System.Drawing.Bitmap Plus1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Plus1", Culture);
		internal static global::System.Drawing.Bitmap ReloadPdf => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ReloadPdf", Culture);
		internal static global::System.Drawing.Bitmap Right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Right", Culture);
		internal static global::System.Drawing.Bitmap TDOWN => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TDOWN", Culture);
		internal static global::System.Drawing.Bitmap TSAVE => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TSAVE", Culture);
		internal static global::System.Drawing.Bitmap TSAVEALL => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TSAVEALL", Culture);
		internal static global::System.Drawing.Bitmap TUP => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TUP", Culture);
		internal static global::System.Drawing.Bitmap ZoomHeight => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZoomHeight", Culture);
		internal static global::System.Drawing.Bitmap ZoomPage => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZoomPage", Culture);
		internal static global::System.Drawing.Bitmap ZoomWidth => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZoomWidth", Culture);
	}
}
