using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Forms.CDCommon.CDCommonModel.CDCommonView
{
	public class CDCommonForm
	{
	}
}
