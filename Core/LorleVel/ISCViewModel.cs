/*
 * A view model that also reacts asynchronously to reconnect and disconnect.
 */
using static LorleVel.UnitTypeDefs;
using System.Threading.Tasks;
namespace LorleVel;

public interface ISCViewModel : IViewModel
{
	Task OnReconnect();
	Task OnDisconnect();
}
