/*
 * Delegate for handlers that receive a sender and GetObjectEventArgs.
 */
namespace LorleVel;

public delegate void GetObjectEventHandler(object sender, GetObjectEventArgs e);
