using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Forms;

namespace Alnotor.Warehouse
{
	/// <summary>The interactive actions of one workflow run, shown one after another in one ActionForm, and the answer the workflow waits for.</summary>
	public class ActionsApplication
	{
		System.Action<bool> _answer;
		ActionForm _form;

		public static ActionsApplication Current { get; private set; }
		public static Action GlobalCurrentAction => Current?.Action;
		public Action Action { get; private set; }

		internal void Run(Action action, System.Action<bool> answer)
		{
			Action = action;
			_answer = answer;
			Current = this;
			if (_form == null)
				FormStack.Show(_form = new ActionForm(this));
			else
				_form.Reload();
		}

		internal void Answer(bool ok)
		{
			var answer = _answer;
			_answer = null;
			if (Current == this)
				Current = null;
			answer?.Invoke(ok);
		}

		internal void Close() => _form?.Close();
	}
}
