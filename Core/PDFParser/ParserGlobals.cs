/*
 * Holds shared parser state, an IBefundParams value and a title, and both can be set freely.
 */
using PDF.Parser.Interfaces;

namespace PDFParser
{
	public class ParserGlobals
	{
		private IBefundParams befundParams;

		public IBefundParams BefundParams
		{
			get
			{
				return this.befundParams;
			}
			set
			{
				this.befundParams = value;
			}
		}

		public string Title { get; set; }
	}
}
