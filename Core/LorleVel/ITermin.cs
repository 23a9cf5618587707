/*
 * An appointment with a nullable date and nullable short time values.
 */
namespace LorleVel;

using System;

public interface ITermin
{
	public DateTime? Datum { get; set; }

	public short? Vonzeit { get; set; }

	public short? Biszeit { get; set; }

	public short? Zeit { get; set; }
}
