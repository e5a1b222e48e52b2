using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Forms;

namespace Alnotor.Warehouse
{
	/// <summary>The interactive action on screen (in ActionForm) and the answer its workflow waits for.</summary>
	public class ActionsApplication
	{
		readonly System.Action<bool> _answer;

		ActionsApplication(Action action, System.Action<bool> answer)
		{
			Action = action;
			_answer = answer;
		}

		public static ActionsApplication Current { get; private set; }
		public static Action GlobalCurrentAction => Current?.Action;
		public Action Action { get; }

		internal static void Run(Action action, System.Action<bool> answer)
		{
			Current = new ActionsApplication(action, answer);
			FormStack.Show(new ActionForm(Current));
		}

		internal void Answer(bool ok)
		{
			if (Current == this)
				Current = null;
			_answer(ok);
		}
	}
}
