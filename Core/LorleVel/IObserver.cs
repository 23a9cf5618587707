/*
 * Observer side of the publisher pattern: told which publisher's state changed.
 */
namespace LorleVel;

public interface IObserver
{
	void NotifyStateChange(IPublisher sender);
}
