using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Forms
{
	public class CDController
	{
		public static bool DiagnosticProcessIsRun { get; }
		public static CDController Instance { get; }
		public void StartDiagnosticForm(bool isCloudExchangeMode, string serverAddress, string dataServerUrl, Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, object arg5) { throw new System.NotImplementedException(); }
	}
}
