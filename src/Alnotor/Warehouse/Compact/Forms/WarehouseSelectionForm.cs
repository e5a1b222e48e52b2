/*
 * Offers one button per warehouse id of the current user; tapping one sets it and closes the form.
 */
using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>Lists the user's warehouses; the chosen one becomes MainApp.CurrentWarehouse.</summary>
	public class WarehouseSelectionForm : Form
	{
		protected override void OnLoad()
		{
			AddLabel(Text = LR.Get("Select a warehouse"));
			var user = MainApp.CurrentUser;
			for (int i = 0; i < user.WarehouseIds.Count; i++)
			{
				// Declared inside the loop, so each button's lambda keeps its own warehouse, not
				// the last one.
				var warehouse = user.GetWarehouse(i);
				AddButton(warehouse.Name, () =>
				{
					MainApp.CurrentWarehouse = warehouse;
					Close();
				});
			}
		}
	}
}
