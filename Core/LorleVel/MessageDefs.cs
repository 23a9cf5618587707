/*
 * Declares the status event delegates and the enums for outcomes and status message kinds; Ok is
 * an alias of Completed, so the two are equal.
 */
namespace LorleVel;

using System.Net.Sockets;

public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);


public delegate void StatusMessageEventHandler(object sender, StatusMessageEventArgs e);

/// <summary>
/// Defines's der Datei-Statistik
/// </summary>

public enum SucessModes
{
	Completed,
	Suspended,
	Error,
	Ok = Completed
}


public enum StatusMessageTyp
{
	None,
	Service,
	Progresss,
	ApplicationInfo,
	Notification,
	Error,
	ClientClosed
};
