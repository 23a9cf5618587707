/*
 * Prints a PDF file thermally, turning pages into images through the supplied DocToBmpDelegate.
 */
using System.Collections.Generic;
using System.IO;

namespace LorleVel;

public interface IStarPrinter
{
	void ThermalPrintPdf(object activity, FileInfo fi, bool instantprint, bool deleteAfterPrint, List<string> thermalprops, DocToBmpDelegate docToBmp);
}
