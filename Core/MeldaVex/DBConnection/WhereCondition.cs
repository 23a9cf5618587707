/*
 * Immutable pair of a name and a condition text, set once at construction.
 */
using LorleVel;

namespace MeldaVex.DBConnection;

public class WhereCondition(string name, string condition) : INamedItem
{
   public string Name { get; } = name;

   public string Condition { get; } = condition;
}
