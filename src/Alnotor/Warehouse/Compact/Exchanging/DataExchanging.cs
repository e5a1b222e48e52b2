/*
 * Holds the exchange serializer, settable only within this assembly.
 */
namespace Alnotor.Warehouse.Compact.Exchanging
{
	public static class DataExchanging
	{
		public static ExchangeSerializer Serializer { get; internal set; }
	}
}
