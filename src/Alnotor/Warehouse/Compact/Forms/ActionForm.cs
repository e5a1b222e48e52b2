using Alnotor.CompactForms;
using Android.Views;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>Shows, for one workflow run, the message of each interactive action it waits on; OK goes on, Cancel (or Back) cancels.</summary>
	public class ActionForm : Form
	{
		readonly ActionsApplication _application;

		public ActionForm(ActionsApplication application)
		{
			_application = application;
		}

		protected override void OnLoad()
		{
			View.RemoveAllViews();
			Text = _application.Action.Name;
			AddLabel(_application.Action.Message);
			AddButton(LR.Get("OK"), () => _application.Answer(true));
			AddButton(LR.Get("Cancel"), () => _application.Answer(false));
		}

		internal void Reload() => FormStack.InvokeIfNeeded(OnLoad, false);

		protected internal override bool OnKey(Keycode key)
		{
			if (key != Keycode.Back && key != Keycode.Escape)
				return false;
			_application.Answer(false);
			return true;
		}
	}
}
