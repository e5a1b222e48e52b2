using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>
	/// Asks, over MainForm, "exit or change base"; it closes first, then MainForm, so that BaseForm.FormStack_Closed
	/// changes the base on ExitAppForm (MainForm then finds no base), or runs the exit on MainForm with EndApp set.
	/// </summary>
	public class ExitAppForm : Form
	{
		readonly Form _over;

		public ExitAppForm(Form over)
		{
			_over = over;
		}

		protected override void OnLoad()
		{
			Text = LR.Get("Exit");
			AddLabel(LR.Get("Exit the app or change the base?"));
			AddButton(LR.Get("Exit"), () => Choose("EndApp"));
			AddButton(LR.Get("Change base"), () => Choose("ChangeApp"));
		}

		void Choose(string key)
		{
			FormStack.Session[key] = true;
			Close();
			_over.Close();
		}
	}
}
