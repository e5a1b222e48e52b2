using Alnotor.CompactForms;
using Android.Views;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>Shows the message of the interactive action that a workflow waits on; OK goes on, Cancel (or Back) cancels.</summary>
	public class ActionForm : Form
	{
		ActionsApplication _application;

		public ActionForm(ActionsApplication application)
		{
			_application = application;
		}

		protected override void OnLoad()
		{
			Text = _application.Action.Name;
			AddLabel(_application.Action.Message);
			AddButton(LR.Get("OK"), () => Answer(true));
			AddButton(LR.Get("Cancel"), () => Answer(false));
		}

		protected internal override bool OnKey(Keycode key)
		{
			if (key != Keycode.Back && key != Keycode.Escape)
				return false;
			Answer(false);
			return true;
		}

		void Answer(bool ok)
		{
			var application = _application;
			if (application == null)
				return;
			_application = null;
			Close();
			application.Answer(ok);
		}
	}
}
