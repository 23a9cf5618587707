/*
 * Resolves the error log folder as ApplicationData/ROOT_DIR/folder/Logs, creating each level on
 * the way. RegisterCoding sets the German culture on the calling thread and enables legacy
 * code-page encodings.
 */
using System.Globalization;
using System.Text;
using System.Threading;

namespace BraneRa
{
	public static class UnitSdkHelper
	{
		public const string ROOT_DIR = "Beldadex Software Engineering";

		public static bool UseMicrosoftAppCenter() => true;

		public static DirectoryInfo GetErrorDirectory(string folder) =>
			Directory.CreateDirectory(
				Path.Combine(
					Directory.CreateDirectory(
						Path.Combine(
							Directory.CreateDirectory(
								Path.Combine(
									Environment.GetFolderPath(
										Environment.SpecialFolder.ApplicationData), ROOT_DIR))
								.FullName,
							folder))
						.FullName,
					"Logs"));

		public static void RegisterCoding()
		{
			var culture = new CultureInfo("de-DE");
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
			// Without this registration, Encoding.GetEncoding cannot return legacy code pages on
			// .NET Core and later.
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}
	}
}
