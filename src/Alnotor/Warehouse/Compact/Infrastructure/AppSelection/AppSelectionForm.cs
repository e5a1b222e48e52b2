using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	public class AppSelectionForm
	{
	}
}
