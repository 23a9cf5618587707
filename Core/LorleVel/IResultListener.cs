namespace LorleVel;

/// <summary>
/// Generisches Interface für diverse Übergabewerte
/// </summary>
public interface IResultListener
{
	/// <summary>
	/// Receives a result value of any type.
	/// </summary>
	void DoOnResult(object data);
}
