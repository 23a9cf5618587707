/*
 * Delegate for handlers that receive a sender and DataChangeEventArgs.
 */
namespace LorleVel;


public delegate void DataChangeEventHandler(object sender, DataChangeEventArgs e);
