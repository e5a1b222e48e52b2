using System;
using System.Collections.Generic;

namespace Alnotor.Barcoding
{
	public class BarcodeData
	{
	}
}
