using Alnotor.CompactForms;
using Alnotor.Infrastructure.Data;
using Android.Views;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>
	/// The logged-in user's start: the document types of their group, and the ways out. Each way closes the form with
	/// its Session flag, which BaseForm.FormStack_Closed reads: none (ChangeUser) logs in again, ChangeApp changes the
	/// base, EndApp exits. Back asks with ExitAppForm.
	/// </summary>
	public class MainForm : Form
	{
		protected override void OnLoad()
		{
			Text = MainApp.CurrentWarehouse?.Name;
			AddLabel(MainApp.CurrentUser.Name + " / " + MainApp.CurrentWarehouse?.Name);
			foreach (var type in DocumentStorage.Descriptions)
				AddLabel(type.Name);
			AddButton(LR.Get("Change user"), () => CloseWith("ChangeUser"));
			AddButton(LR.Get("Change base"), () => CloseWith("ChangeApp"));
			AddButton(LR.Get("Exit"), () => CloseWith("EndApp"));
		}

		void CloseWith(string key)
		{
			FormStack.Session[key] = true;
			Close();
		}

		protected internal override bool OnKey(Keycode key)
		{
			if (key != Keycode.Back && key != Keycode.Escape)
				return false;
			FormStack.Show(new ExitAppForm(this));
			return true;
		}
	}
}
