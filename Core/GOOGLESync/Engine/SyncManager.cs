/*
 * Holds two data sources of the same item type and a combination they share. SetCombination
 * assigns one combination to both sources, and Synchronize returns the items of the first source.
 */
using System;
using System.Collections.Generic;
using EventTypes;

namespace GOOGLESync.Engine
{
  public class SyncManager<T> where T : IEquatable<T>
  {
    #region Properties

    public string Name {get; set;}

    public ISyncDataSource<T> Source1 { get; set; }

    public ISyncDataSource<T> Source2 { get; set; }

    public void SetCombination(SyncCombination combination)
    {
      Source1.Combination = combination;
      Source2.Combination = combination;
    }

    #endregion

    #region functions
    public IEnumerable<T> Synchronize(ISyncCategory category1, ISyncCategory category2)
    {
      try
      {
        var result = Source1?.Items;
        _ = this.Source2?.Items;
        return result;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    #endregion
  }
}
