namespace LorleVel;

/// <summary>
/// A data module that a controller's data provider creates and hands out by name.
/// </summary>
public interface IDataModul
{
}
