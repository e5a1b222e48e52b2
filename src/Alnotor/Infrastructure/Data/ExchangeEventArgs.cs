using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure.Data
{
	public class ExchangeEventArgs : EventArgs
	{
		public string Message { get; }
		public ExchangeMessageState MessageState { get; }
		public long TimeSpent { get; }
	}
}
