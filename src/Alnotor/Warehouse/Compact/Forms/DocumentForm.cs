/*
 * Shows the active session's document type and name, and hands its view to the session as the
 * workspace. The Close button and the Back or Escape key both end the session first, which sends
 * the document back when an IntentReply is pending, and then close the form.
 */
using Alnotor.CompactForms;
using Android.Views;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>The active session's document: its type and name, and Close (also Back).</summary>
	public class DocumentForm : Form
	{
		readonly ActionSession _session;

		public DocumentForm(ActionSession session)
		{
			_session = session;
		}

		protected override void OnLoad()
		{
			_session.Workspace = View;
			Text = _session.Document.DocumentTypeName;
			AddLabel(_session.Document.DocumentTypeName + ": " + _session.Document.NameOrId);
			AddButton(LR.Get("Close"), CloseDocument);
		}

		void CloseDocument()
		{
			_session.Close();
			Close();
		}

		protected internal override bool OnKey(Keycode key)
		{
			if (key != Keycode.Back && key != Keycode.Escape)
				return false;
			CloseDocument();
			return true;
		}
	}
}
