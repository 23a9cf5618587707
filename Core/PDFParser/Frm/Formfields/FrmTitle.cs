/*
 * Holds a form title entry, built either from a resource image number or from an image path.
 */
namespace PDFParser.Frm.Formfields
{
	public class FrmTitle
	{
		public string Name { get; }

		public string MyTitle { get; }

		public int ResImage { get; }

		public string ImagePath { get; }

		public bool Mandatory { get; set; }

		/// <summary>
		/// Name equals the title here, and ImagePath stays null.
		/// </summary>
		public FrmTitle(string title, int resImage)
		{
			this.ResImage = resImage;
			this.MyTitle = title;
			this.Name = title;
		}

		public FrmTitle(string title, string name, string imagePath)
		{
			this.MyTitle = title;
			this.ImagePath = imagePath;
			this.Name = name;
		}
	}
}
