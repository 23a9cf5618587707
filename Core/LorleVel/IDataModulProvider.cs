/*
 * Holds the data module in use and gets or creates others by name, possibly null.
 */
namespace LorleVel;

public interface IDataModulProvider
{
	IDataModul UsedDataModul { get; set; }

	IDataModul? GetDataModul(string modulName);
	IDataModul? CreateDataModul(string moduleName);
}
