/*
 * Result of an action: an id, a success flag that defaults to false, a message and its type.
 */
namespace LorleVel.MVC;

public class HandleActionResult
{
	public int Id { get; set; }
	public bool IsSuccess { get; set; } = false;

	public string Message { get; set; }

	public UnitTypeDefs.MessageTyp MessageTyp { get; set; }
}
