namespace SOLRITO.View.Properties
{
	/// <summary>The window texts and button images (Resources.resx, built as SOLRITO.View.Properties.Resources.resources).</summary>
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager =>
			resourceMan ??= new global::System.Resources.ResourceManager("SOLRITO.View.Properties.Resources", typeof(Resources).Assembly);

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		private static string S(string name) => ResourceManager.GetString(name, Culture);

		private static Bitmap B(string name) => (Bitmap)ResourceManager.GetObject(name, Culture);

		internal static string FormSolritoSync_Titel => S(nameof(FormSolritoSync_Titel));
		internal static string CHECK_VERSION => S(nameof(CHECK_VERSION));
		internal static string CREDENTIALS_WRONG => S(nameof(CREDENTIALS_WRONG));
		internal static string FIRMA_WRONG => S(nameof(FIRMA_WRONG));
		internal static string ERR_LOADING => S(nameof(ERR_LOADING));
		internal static Bitmap exclamationmarkgreen => B(nameof(exclamationmarkgreen));
		internal static Bitmap Logo_Winchim_24 => B(nameof(Logo_Winchim_24));
		internal static Bitmap BtnCancel => B(nameof(BtnCancel));
		internal static Bitmap SOLRITO => B(nameof(SOLRITO));
		internal static Bitmap Uebernehmen => B(nameof(Uebernehmen));
		internal static Bitmap SNEXT => B(nameof(SNEXT));
		internal static Bitmap OK1 => B(nameof(OK1));
	}
}
