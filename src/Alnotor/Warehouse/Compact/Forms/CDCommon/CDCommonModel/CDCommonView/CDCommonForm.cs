/*
 * Shows the startup error, if any, and two status labels, then checks the manager and data servers
 * on a background task. Each result is written into its label on the UI thread. The addresses and
 * the base come from CDController.Instance, which must be filled before the form loads.
 */
using System;
using System.Threading.Tasks;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Services;

namespace Alnotor.Warehouse.Compact.Forms.CDCommon.CDCommonModel.CDCommonView
{
	/// <summary>Diagnostics of a base that did not open: its manager and data servers, and Session["startupError"].</summary>
	public class CDCommonForm : Form
	{
		protected override void OnLoad()
		{
			var c = CDController.Instance;
			Text = LR.Get("Diagnostics");
			if (FormStack.Session["startupError"] is string error)
				AddLabel(error);
			var manager = AddLabel(LR.Get("Manager server: checking..."));
			var data = AddLabel(LR.Get("Data server: checking..."));
			AddButton(LR.Get("Close"), Close);
			Task.Run(() =>
			{
				var managerText = Check(LR.Get("Manager server"), c.ServerAddress, () =>
				{
					ManagerService.GetService("http://" + c.ServerAddress).GetServerAppInstanceById(c.Info.Id);
					return "";
				});
				FormStack.InvokeIfNeeded(() => manager.Text = managerText, false);
				var dataText = Check(LR.Get("Data server"), c.DataServerUrl, () => LR.Get("version") + " " + CheckUpdate.GetServerVersion(c.Info));
				FormStack.InvokeIfNeeded(() => data.Text = dataText, false);
			});
		}

		static string Check(string server, string address, Func<string> check)
		{
			if (string.IsNullOrEmpty(address))
				return server + ": " + LR.Get("not set");
			try
			{
				// A failing check is caught, so its exception message shows in the label instead
				// of ending the background task.
				return server + " " + address + ": " + LR.Get("OK") + " " + check();
			}
			catch (Exception ex)
			{
				return server + " " + address + ": " + LR.Get("not available") + " (" + ex.Message + ")";
			}
		}
	}
}
