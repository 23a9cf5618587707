namespace WNDataPump.DataConverter
{
  /// <summary>
  /// The rows of LOG_CLOUD (ID): one per kind of cloud run, holding its last result (DataModulCloudSync reads the
  /// rows below 10: 2 the company creation, 3 the first full upload).
  /// </summary>
  public enum LogTypes
  {
    CreateCompany = 2,
    DataPump = 3,
    Upload = 4,
    Download = 5,
    Swiping = 6
  }
}
