namespace LorleVel;

/// <summary>
/// A line of a program's message list (owner-drawn ListBox): the text and the colour it is drawn in.
/// </summary>
public class MyListBoxItem(Color itemColor, string message)
{
	public Color ItemColor { get; } = itemColor;
	public string Message { get; } = message;

	public override string ToString() => Message;
}
