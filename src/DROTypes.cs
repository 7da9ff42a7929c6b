/*
 * Declares three kinds, button, DRO and LED, numbered 0, 1 and 2 by their order.
 */
namespace ObneVik
{
	public enum DROTypes
	{
		typeButton,
		typeDRO,
		typeLED
	}
}
