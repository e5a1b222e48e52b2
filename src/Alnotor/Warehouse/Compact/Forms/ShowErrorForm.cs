using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Forms
{
	public class ShowErrorForm
	{
	}
}
