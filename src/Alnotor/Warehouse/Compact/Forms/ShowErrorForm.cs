/*
 * Shows the open base's name, or its id when it has none, with MainApp.ConfigurationError and a
 * button that closes the form.
 */
using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>A base whose configuration cannot be read.</summary>
	public class ShowErrorForm : Form
	{
		protected override void OnLoad()
		{
			var info = CDController.Instance.Info;
			Text = LR.Get("Error");
			AddLabel(info?.Name ?? info?.Id);
			AddLabel(MainApp.ConfigurationError);
			AddButton(LR.Get("Close"), Close);
		}
	}
}
