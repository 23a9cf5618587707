/*
 * A selectable item that also carries a preview object, possibly null.
 */
namespace LorleVel;

public interface IPreview : ISelectable
{
	object? Preview { get; }
}
