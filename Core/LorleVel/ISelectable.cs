/*
 * An item identified by a key object and a name object.
 */
namespace LorleVel;

public interface ISelectable
{
	object GetKey();

	object GetName();
}
