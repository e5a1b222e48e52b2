using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>
	/// Asks, over MainForm, "exit or change base". It closes first, MainForm then (see MainForm.ExitAsked), so that
	/// BaseForm.FormStack_Closed changes the base on ExitAppForm, or runs the exit on MainForm with EndApp set.
	/// </summary>
	public class ExitAppForm : Form
	{
		internal bool Chosen { get; private set; }

		protected override void OnLoad()
		{
			Text = LR.Get("Exit");
			AddLabel(LR.Get("Exit the app or change the base?"));
			AddButton(LR.Get("Exit"), () => Choose("EndApp"));
			AddButton(LR.Get("Change base"), () => Choose("ChangeApp"));
		}

		void Choose(string key)
		{
			Chosen = true;
			FormStack.Session[key] = true;
			Close();
		}
	}
}
