/*
 * Shows the session's bases as buttons, leaving out those Config filters; a missing or empty list
 * shows only a notice, with nothing to pick.
 */
using System.IO;
using Alnotor.CompactForms;
using Alnotor.Connectivity.CloudLite;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	/// <summary>Lists Session["avaibleApps"]; a tapped base goes to Session["selectedApp"], a cloud one's CloudLiteInfo also to Session["selectedAppCloud"].</summary>
	public class AppSelectionForm : Form
	{
		protected override void OnLoad()
		{
			Text = LR.Get("Select a base");
			var list = FormStack.Session["avaibleApps"] as AppInstanceInfoList;
			if (list == null || list.Count == 0)
				AddLabel(LR.Get("No base is registered on this device."));
			else
				foreach (var info in list.FindAll(x => !Config.Config.Instance.IsAppFiltered(x)))
					AddButton(info.Name ?? info.Id, () =>
					{
						FormStack.Session["selectedApp"] = info;
						var cloud = Path.Combine(info.ConfigurationPath, "CloudLiteBaseInfo.json");
						// Cleared first so that a cloud info from an earlier pick doesn't stay
						// when this base has none or its file fails to load.
						FormStack.Session["selectedAppCloud"] = null;
						try
						{
							if (File.Exists(cloud))
								FormStack.Session["selectedAppCloud"] = CloudLiteInfo.Load(cloud);
						}
						catch { }
						Close();
					});
		}
	}
}
