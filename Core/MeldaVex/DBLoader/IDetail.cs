/*
 * Generic detail source that gives its table name, an item list and a change event.
 */
using System.Collections.Generic;
using LorleVel;

namespace MeldaVex.DBLoader;
public interface IDetail<T>
{
  string GetTableName();
  IList<T> GetDetailList();
  event DataChangeEventHandler OnDataChange;
}
