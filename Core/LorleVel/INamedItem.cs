/*
 * Anything that exposes a read-only name through a single property.
 */
namespace LorleVel;

public interface INamedItem
{
	string Name { get; }
}
