/*
 * Carries one server call's description, its stage and the milliseconds elapsed since
 * DataStorage.Invoke started it.
 */
using System;

namespace Alnotor.Infrastructure.Data
{
	public class ExchangeEventArgs : EventArgs
	{
		public ExchangeEventArgs(string message, ExchangeMessageState messageState, long timeSpent)
		{
			Message = message;
			MessageState = messageState;
			TimeSpent = timeSpent;
		}

		public string Message { get; }
		public ExchangeMessageState MessageState { get; }
		public long TimeSpent { get; }
	}
}
