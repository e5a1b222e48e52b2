/*
 * One shared instance; its operation clears the earlier base choice from the session and shows
 * AppSelectionForm.
 */
using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	public class AppsOps
	{
		static readonly AppsOps _instance = new AppsOps();

		public static AppsOps GetAppOps() => _instance;

		public void OpenConnectionToBaseForm()
		{
			FormStack.Session["selectedApp"] = null;
			FormStack.Show(typeof(AppSelectionForm));
		}
	}
}
