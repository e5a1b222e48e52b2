using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Services;
using Android.Views;
using Android.Widget;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>
	/// The user scans or types their barcode or name, and their password if they have one. Closes with
	/// Session["currentUser"] set; when the data server refused the device, it takes the credentials for it instead.
	/// </summary>
	public class BarcodeLoginForm : Form
	{
		EditText _login;
		EditText _password;

		protected override void OnLoad()
		{
			Text = LR.Get("Login");
			FormStack.Session["currentUser"] = null;
			AddLabel(LR.Get("Scan your barcode or enter your name"));
			_login = AddTextBox(LR.Get("Barcode or name"));
			_password = AddTextBox(LR.Get("Password"), true);
			AddButton(LR.Get("OK"), Enter);
		}

		protected internal override void OnScan(string barcode)
		{
			_login.Text = barcode;
			Enter();
		}

		protected internal override bool OnKey(Keycode key)
		{
			if (key != Keycode.Enter)
				return false;
			Enter();
			return true;
		}

		void Enter()
		{
			if (AuthorizationService.IsForceAuth)
				AuthorizationService.SetForceAuth(_login.Text, _password.Text);
			else
			{
				var user = Environment.Users.FindNamedBy(_login.Text);
				if (user != null && _password.Text == "" && !user.CheckPassword(""))
				{
					Baloon.ShowErrorAnyway(LR.Get("Enter the password"), exposureTime: 3000);
					return;
				}
				if (user == null || !user.CheckPassword(_password.Text))
				{
					_password.Text = "";
					Baloon.ShowErrorAnyway(LR.Get("Wrong user or password"), exposureTime: 3000);
					return;
				}
				FormStack.Session["currentUser"] = user;
			}
			Close();
		}
	}
}
