/*
 * Marker attribute for properties, carrying no data of its own.
 */
namespace LorleVel.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class DoNotCopyAttribute : Attribute
{
	public DoNotCopyAttribute()
	{
	}
}
