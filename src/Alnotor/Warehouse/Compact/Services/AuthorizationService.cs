using Alnotor.CompactForms;
using Alnotor.Infrastructure;

namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>
	/// Logins that need no form: a saved one (settings autoLogin, autoAuthorizationUser), and the second login after
	/// the data server refused the device (forced authorization).
	/// </summary>
	public static class AuthorizationService
	{
		/// <summary>The data server refused the device: the login form asks for credentials and the base opens again with them.</summary>
		public static bool IsForceAuth { get; set; }
		/// <summary>The login given for the forced authorization; MainApp.SelectApp sends it with ForceAuthPwd.</summary>
		public static string ForceAuthLogin { get; private set; }
		/// <summary>The MD5 hex of the password given for the forced authorization.</summary>
		public static string ForceAuthPwd { get; private set; }
		/// <summary>"login:password MD5" of the forced authorization, as the data and cloud servers take it; null without one.</summary>
		internal static string ForceAuthCredentials => IsForceAuth ? ForceAuthLogin + ":" + ForceAuthPwd : null;

		static string LastLoginKey => "lastLogin_" + MainApp.CurrentApp?.Id;

		internal static void SetForceAuth(string login, string password)
		{
			ForceAuthLogin = login;
			ForceAuthPwd = MD5.Hash(password);
		}

		/// <summary>After the base opened with the forced credentials: logs in the user they name.</summary>
		public static bool TryForceAuthSecondLogin()
		{
			if (!IsForceAuth || ForceAuthLogin == null)
				return false;
			IsForceAuth = false;
			return LogIn(Environment.Users.FindNamedBy(ForceAuthLogin));
		}

		/// <summary>With the autoLogin setting: the user who last logged in to this base.</summary>
		public static bool TryAutologin()
		{
			if (!MainApp.Configuration.AppSettings.GetBoolean("autoLogin"))
				return false;
			var preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(MainApp.Context);
			return LogIn(Environment.Users.FindById(preferences.GetString(LastLoginKey, null)));
		}

		/// <summary>The user that the autoAuthorizationUser setting names (barcode, name or id): a device given to one person.</summary>
		public static bool TryAutoAuthorization()
		{
			var login = MainApp.Configuration.AppSettings["autoAuthorizationUser"];
			return !string.IsNullOrEmpty(login) && LogIn(Environment.Users.FindNamedBy(login));
		}

		internal static void SaveLogin(User user)
		{
			var preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(MainApp.Context);
			preferences.Edit().PutString(LastLoginKey, user.Id).Commit();
		}

		static bool LogIn(User user)
		{
			if (user == null)
				return false;
			FormStack.Session["currentUser"] = user;
			return true;
		}
	}
}
