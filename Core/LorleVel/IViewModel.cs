namespace LorleVel;

/// <summary>
/// A view model that a controller registers by id and a view reads through GetViewModel.
/// </summary>
public interface IViewModel
{
}
