/*
 * Platform access that exposes the configuration and raises change notifications to subscribers.
 */
namespace LorleVel;

public interface IPlattformAdapter
{
	IConfiguration Configuration { get; }

	event ControllerBase.NotifyChangeEventHandler OnNotifyChange;
}
