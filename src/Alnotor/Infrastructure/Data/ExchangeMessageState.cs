namespace Alnotor.Infrastructure.Data
{
	public enum ExchangeMessageState
	{
		/// <summary>The call is sent.</summary>
		Start,
		/// <summary>A waiting interval ended with no answer yet.</summary>
		End,
		/// <summary>The answer (or the error) came.</summary>
		Received,
	}
}
