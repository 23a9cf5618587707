/*
 * Mutable holder for transfer progress values; nothing here computes, checks or links its fields.
 */
namespace LorleVel;

/// <summary>
/// Zustandsinformation bei der DFÜ-Kommunikation
/// </summary>
public class ProgressState
{
	public string DeviceName {get; set;}
	
	public string FileName {get; set;}
	
	public int Progress {get; set;}
	
	public int Cnt {get; set;}
	
	public string Aktion {get;set;}
	
	public int Prozent { get; set;}
}
