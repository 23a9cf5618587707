/*
 * Caches data modules by name. GetDataModul looks the name up under dictionaryLock and, on a miss,
 * creates a module through the subclass's CreateDataModul and stores it. A null result is not
 * cached, so the next request for that name tries creation again. The name must not be null,
 * because the dictionary rejects null keys.
 */
using System.Collections.Generic;
using LorleVel;

namespace MeldaVex.DBLoader
{
  public abstract class DataModulProviderBase : IDataModulProvider
  {
    protected DataModulProviderBase()
    {
    }

    protected DataModulProviderBase(DbController controller)
    {
      Controller = controller;
    }

    protected DbController? Controller { get; set; }

    public IDataModul? GetDataModul(string? moduleName)
    {
      IDataModul? module;
      lock (this.dictionaryLock)
      {
        if (!this.datamoduls.TryGetValue(moduleName!, out module))
        {
          module = RegisterDataModul(moduleName);
        }
      }

      return module;
    }

    public abstract IDataModul? CreateDataModul(string? moduleName);

    public IDataModul? UsedDataModul { get; set; }

    private IDataModul? RegisterDataModul(string? moduleName)
    {
      var module = CreateDataModul(moduleName);
      if (module != null)
      {
        this.datamoduls.Add(moduleName!, module);
      }

      return module;
    }

    private readonly Dictionary<string, IDataModul> datamoduls = new();

    protected readonly object dictionaryLock = new();
  }
}
