/*
 * Publisher side of the observer pattern: observers register, unregister and read its state.
 */
namespace LorleVel;

public interface IPublisher
{
	void RegisterObserver(IObserver observer);
	void RemoveObserver(IObserver observer);
	object GetState();
}
