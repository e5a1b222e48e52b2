using System;
using System.Collections.Generic;

namespace Alnotor.Barcoding
{
	public interface IBarcodeSender
	{
	}
}
