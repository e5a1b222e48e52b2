using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Forms;
using Android.Content;

namespace Alnotor.Warehouse
{
	/// <summary>The document being worked on and the view it shows in.</summary>
	public class ActionSession
	{
		ActionSession(Document document)
		{
			Document = document;
		}

		public static ActionSession ActiveSession { get; private set; }
		public Document Document { get; }
		public Android.Views.ViewGroup Workspace { get; internal set; }

		/// <summary>Makes the document the active session's and shows it.</summary>
		public static void Open(Document document)
		{
			ActiveSession = new ActionSession(document);
			FormStack.Show(new DocumentForm(ActiveSession));
		}

		/// <summary>Ends the session; an app that started this one with IntentReply gets the document back on that action.</summary>
		public void Close()
		{
			ActiveSession = null;
			var reply = FormStack.Session["IntentRun"] is true ? FormStack.Session.GetString("IntentReply") : null;
			if (reply == null)
				return;
			FormStack.Session.Remove("IntentReply");
			Log.Write("Intent reply " + reply + ": " + Document.Id, Log.LogType.Info);
			Android.App.Application.Context.SendBroadcast(new Intent(reply).PutExtra("IntentDocument", Document.ToString()));
		}
	}
}
