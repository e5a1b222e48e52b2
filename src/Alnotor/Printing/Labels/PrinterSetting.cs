using System;
using System.Collections.Generic;

namespace Alnotor.Printing.Labels
{
	public class PrinterSetting
	{
	}
}
