using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure.Data
{
	public enum ExchangeMessageState
	{
		End,
	}
}
