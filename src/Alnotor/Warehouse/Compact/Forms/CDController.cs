/*
 * Stores the server addresses and the base for the diagnostic form. It then shows ShowErrorForm
 * when a configuration error is set, or CDCommonForm otherwise. It subscribes to FormStack.Closed
 * only when no diagnostic run is active. When either form closes, it unsubscribes and clears the
 * running flag, the configuration error and Session["startupError"], so a later start subscribes
 * again.
 */
using System;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Forms.CDCommon.CDCommonModel.CDCommonView;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>Shows why a base did not open: ShowErrorForm for an unreadable configuration, else CDCommonForm.</summary>
	public class CDController
	{
		public static bool DiagnosticProcessIsRun { get; private set; }
		public static CDController Instance { get; } = new CDController();

		internal string ServerAddress { get; private set; }
		internal string DataServerUrl { get; private set; }
		internal AppInstanceInfo Info { get; private set; }

		public void StartDiagnosticForm(bool isCloudExchangeMode, string serverAddress, string dataServerUrl, AppInstanceInfo info, object arg5)
		{
			ServerAddress = serverAddress;
			DataServerUrl = dataServerUrl;
			Info = info;
			if (!DiagnosticProcessIsRun)
				FormStack.Closed += FormStack_Closed;
			DiagnosticProcessIsRun = true;
			FormStack.Show(MainApp.ConfigurationError != null ? typeof(ShowErrorForm) : typeof(CDCommonForm));
		}

		static void FormStack_Closed(object sender, EventArgs e)
		{
			if (!(sender is CDCommonForm || sender is ShowErrorForm))
				return;
			FormStack.Closed -= FormStack_Closed;
			DiagnosticProcessIsRun = false;
			MainApp.ConfigurationError = null;
			FormStack.Session["startupError"] = null;
		}
	}
}
