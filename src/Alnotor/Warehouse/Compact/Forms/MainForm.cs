using System;
using Alnotor.CompactForms;
using Alnotor.Infrastructure.Data;
using Android.OS;
using Android.Views;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>
	/// The logged-in user's start: the document types of their group, and the ways out. Each way closes the form with
	/// its Session flag, which BaseForm.FormStack_Closed reads: none (ChangeUser) logs in again, ChangeApp changes the
	/// base, EndApp exits. Back asks with ExitAppForm. A tapped type opens a new document; the document of a restart
	/// with saved state or of the starting intent opens at once.
	/// </summary>
	public class MainForm : Form
	{
		protected override void OnLoad()
		{
			Text = MainApp.CurrentWarehouse?.Name;
			AddLabel(MainApp.CurrentUser.Name + " / " + MainApp.CurrentWarehouse?.Name);
			foreach (var type in DocumentStorage.Descriptions)
				AddButton(type.Name, () => ActionSession.Open(new Document(type)));
			AddButton(LR.Get("Change user"), () => CloseWith("ChangeUser"));
			AddButton(LR.Get("Change base"), () => CloseWith("ChangeApp"));
			AddButton(LR.Get("Exit"), () => CloseWith("EndApp"));
			var given = TakeGivenDocument();
			if (given != null)
				new Handler(Looper.MainLooper).Post(() => ActionSession.Open(given));
		}

		static Document TakeGivenDocument()
		{
			var session = FormStack.Session;
			session.Remove("QuickRun");
			try
			{
				if (session["OpenedDocumentId"] is string id)
				{
					session.Remove("OpenedDocumentId");
					return DocumentStorage.Load(session.GetString("OpenedDocumentTypeName"), id);
				}
				if (MainApp.IsIntentWithDocument)
				{
					MainApp.IsIntentWithDocument = false;
					return DocumentStorage.Parse(session.GetString("IntentDocumentString"));
				}
			}
			catch (Exception ex)
			{
				Log.Write("MainForm: the given document", ex);
			}
			return null;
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
